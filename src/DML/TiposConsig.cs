/*
 * Defines the enums for a loan-proposal domain, each with static converters to and from the
 * compact form it is stored or exchanged as (one-letter codes, three-letter codes, integers) and,
 * for some, a display text in Portuguese. Every converter starts from a default and replaces it
 * only on an exact, case-sensitive match. Null, empty, lower-case or unknown input therefore
 * yields that default instead of throwing. The converters share no state and need no call order.
 * For each listed code, reading it and writing it back through a pair returns the same code.
 * Several pairs use codes that differ from the enum's numeric value or pick different defaults in
 * each direction, so casting between int and enum is not a substitute for the converters.
 */
using System;
using System.Linq;
using System.ComponentModel;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// Esta classe contém informações sobre definição de Enum e seus respectivos métodos
    /// </summary>
    public class TiposConsig
    {
        /// <summary>
        /// Ativo is both the numeric zero and the default of ConverterTipoSituacao. An unset field
        /// and an unrecognized code therefore both read as Ativo.
        /// </summary>
        public enum TipoSituacao
        {
            Ativo = 0,
            Inativo = 1,
            Pendente = 2,
            Todos = 3
        }
        #region Tipo de Formalizacao
        /// <summary>
        /// Stored as a single letter through the pair below. NaoDefinido is zero, so a field that
        /// was never assigned also reads as NaoDefinido.
        /// </summary>
        public enum TipoFormalizacao
        {
            NaoDefinido = 0,
            Fisica = 1,
            Digital = 2
        }
        /// <summary>
        /// Only the exact strings "F" and "D" are recognized. For example, "f", "Fisica", null or
        /// "" all fall through to NaoDefinido. A null input cannot throw here because string
        /// equality with == simply compares false.
        /// </summary>
        public static TipoFormalizacao ConverterTipoFormalizacao(String pTipo)
        {
            TiposConsig.TipoFormalizacao tipoForma = TiposConsig.TipoFormalizacao.NaoDefinido;
            if (pTipo == "F") { tipoForma = TiposConsig.TipoFormalizacao.Fisica; }
            else if (pTipo == "D") { tipoForma = TiposConsig.TipoFormalizacao.Digital; }
            return tipoForma;
        }
        /// <summary>
        /// NaoDefinido, and any integer cast to this enum outside 1 and 2, comes back as an empty
        /// string. Passing that empty string to the string overload returns NaoDefinido, so the
        /// pair round-trips even for the undefined case.
        /// </summary>
        public static string ConverterTipoFormalizacao(TiposConsig.TipoFormalizacao pEnum)
        {
            string vRetorno = string.Empty;

            if (pEnum == TipoFormalizacao.Fisica)
            {
                vRetorno = "F";
            }
            else if (pEnum == TipoFormalizacao.Digital)
            {
                vRetorno = "D";
            }

            return vRetorno;
        }
        #endregion
        #region Status de Formalizacao
        /// <summary>
        /// The values carry explicit numbers, and this class has no converter for this enum. Those
        /// numbers are therefore its only fixed encoding here, and renumbering a member changes
        /// what any stored integer means.
        /// </summary>
        public enum StatusFormalizacao
        {
            NaoDefinido = 0,
            Aprovada = 1,
            ComPendencia = 2,
            Reprovada = 3
        }
        #endregion
        #region Tipo de Decisao Proposta
        /// <summary>
        /// Encoded as one letter, like TipoFormalizacao. NaoDefinido doubles as the zero value and
        /// the fallback for unknown codes.
        /// </summary>
        public enum TipoMotivo
        {
            NaoDefinido = 0,
            Recusa = 1,
            Pendencia = 2
        }
        /// <summary>
        /// Only the exact strings "R" and "P" are recognized. Anything else, including null, lower
        /// case or surrounding spaces such as " R", yields NaoDefinido.
        /// </summary>
        public static TipoMotivo ConverterTipoMotivo(String pTipo)
        {
            TiposConsig.TipoMotivo tipoMotivo = TiposConsig.TipoMotivo.NaoDefinido;
            if (pTipo == "R") { tipoMotivo = TiposConsig.TipoMotivo.Recusa; }
            else if (pTipo == "P") { tipoMotivo = TiposConsig.TipoMotivo.Pendencia; }
            return tipoMotivo;
        }
        /// <summary>
        /// NaoDefinido and out-of-range values produce an empty string, which the string overload
        /// maps back to NaoDefinido. The letter "R" here means Recusa, while the same letter means
        /// Retencao in TipoBloqueioProposta, so a code must go through the converter of its own
        /// enum.
        /// </summary>
        public static string ConverterTipoMotivo(TiposConsig.TipoMotivo pEnum)
        {
            string vRetorno = string.Empty;

            if (pEnum == TipoMotivo.Recusa)
            {
                vRetorno = "R";
            }
            else if (pEnum == TipoMotivo.Pendencia)
            {
                vRetorno = "P";
            }

            return vRetorno;
        }
        #endregion

        #region Tipo do Bloqueio Proposta
        /// <summary>
        /// Encoded as "C" or "R" by the pair below. The zero member NaoDefinido is the result for
        /// anything unrecognized.
        /// </summary>
        public enum TipoBloqueioProposta
        {
            NaoDefinido = 0,
            Consignado = 1,
            Retencao = 2
        }
        /// <summary>
        /// Recognizes only the exact strings "C" and "R". For example, "c" yields NaoDefinido
        /// because the comparison is ordinal and case-sensitive.
        /// </summary>
        public static TipoBloqueioProposta ConverterTipoBloqueioProposta(String pTipo)
        {
            TiposConsig.TipoBloqueioProposta tipoBloqueio = TiposConsig.TipoBloqueioProposta.NaoDefinido;
            if (pTipo == "C") { tipoBloqueio = TiposConsig.TipoBloqueioProposta.Consignado; }
            else if (pTipo == "R") { tipoBloqueio = TiposConsig.TipoBloqueioProposta.Retencao; }
            return tipoBloqueio;
        }
        /// <summary>
        /// Returns an empty string for NaoDefinido or for any value outside the two named members.
        /// The empty string converts back to NaoDefinido.
        /// </summary>
        public static string ConverterTipoBloqueioProposta(TiposConsig.TipoBloqueioProposta pEnum)
        {
            string vRetorno = string.Empty;

            if (pEnum == TipoBloqueioProposta.Consignado)
            {
                vRetorno = "C";
            }
            else if (pEnum == TipoBloqueioProposta.Retencao)
            {
                vRetorno = "R";
            }

            return vRetorno;
        }
        #endregion

        #region Tipo de Situacao
        /// <summary>
        /// 0-Ativo, 1-Inativo, 2-Pendente, 3-Todos
        /// </summary>
        /// <param name="pTipo"></param>
        /// <returns></returns>
        public static TipoSituacao ConverterTipoSituacao(String pTipo)
        {
            // Ativo is the starting value. An input that matches none of the letters, such as "X"
            // or lower-case "n", ends up as Ativo rather than Inativo.
            TiposConsig.TipoSituacao tipoSituacao = TiposConsig.TipoSituacao.Ativo;
            // Returns early for null or empty. This gives the same Ativo the comparisons below
            // would reach, because == with null never matches a letter.
            if (String.IsNullOrEmpty(pTipo)) { return tipoSituacao; }
            if (pTipo == "S") { tipoSituacao = TiposConsig.TipoSituacao.Ativo; }
            else if (pTipo == "N") { tipoSituacao = TiposConsig.TipoSituacao.Inativo; }
            else if (pTipo == "P") { tipoSituacao = TiposConsig.TipoSituacao.Pendente; }
            else if (pTipo == "T") { tipoSituacao = TiposConsig.TipoSituacao.Todos; }
            return tipoSituacao;
        }
        /// <summary>
        /// 0-Ativo, 1-Inativo, 2-Pendente, 3-Todos
        /// </summary>
        /// <param name="pEnum"></param>
        /// <returns></returns>
        public static string ConverterTipoSituacao(TipoSituacao pEnum)
        {
            // Starts empty so that an integer cast to TipoSituacao outside 0 to 3 matches no case
            // and returns "". The string overload maps "" back to Ativo, not to the value that was
            // passed.
            string vRetorno = string.Empty;
            switch (pEnum)
            {
                case TipoSituacao.Ativo:
                    vRetorno = "S";
                    break;
                case TipoSituacao.Inativo:
                    vRetorno = "N";
                    break;
                case TipoSituacao.Pendente:
                    vRetorno = "P";
                    break;
                case TipoSituacao.Todos:
                    vRetorno = "T";
                    break;
            }

            return vRetorno;
        }
        #endregion
        #region Tipo Endereço
        /// <summary>
        /// There is no member with value zero. default(TipoEndereco), such as an unassigned field,
        /// is therefore 0, which matches no case in the converters below and falls into their
        /// defaults.
        /// </summary>
        public enum TipoEndereco
        {
            Residencial = 1,
            Comercial = 2,
            Cobranca = 3
        }
        /// <summary>
        /// The integer codes equal the enum's numeric values. Any other number, for example 0 or 4,
        /// maps to Residencial instead of producing an undefined enum value.
        /// </summary>
        public static TipoEndereco ConverterTipoEndereco(Int32 pTipoEndereco)
        {
            switch (pTipoEndereco)
            {
                case 1: return TipoEndereco.Residencial;
                case 2: return TipoEndereco.Comercial;
                case 3: return TipoEndereco.Cobranca;
                default: return TipoEndereco.Residencial;
            }
        }

        /// <summary>
        /// For the three members this returns the same number as a cast. Any other value, including
        /// the unnamed 0, returns 1, so an unassigned address type is written as Residencial.
        /// </summary>
        public static Int32 ConverterTipoEndereco(TipoEndereco pTipoEndereco)
        {
            switch (pTipoEndereco)
            {
                case TipoEndereco.Residencial: return 1;
                case TipoEndereco.Comercial: return 2;
                case TipoEndereco.Cobranca: return 3;
                default: return 1;
            }
        }

        /// <summary>
        /// Produces display text; "Cobrança" carries a cedilla. An undefined value, such as 0,
        /// shows as "Residencial".
        /// </summary>
        public static String ConverterTextoTipoEndereco(TipoEndereco pTipoEndereco)
        {
            switch (pTipoEndereco)
            {
                case TipoEndereco.Residencial: return "Residencial";
                case TipoEndereco.Comercial: return "Comercial";
                case TipoEndereco.Cobranca: return "Cobrança";
                default: return "Residencial";
            }
        }
        /// <summary>
        /// Matches the display text exactly, including accent and case. "Cobranca" without the
        /// cedilla or "comercial" in lower case falls to Residencial, and a null string also
        /// reaches the default branch without throwing.
        /// </summary>
        public static TipoEndereco ConverterTextoTipoEndereco(string pTipoEndereco)
        {
            switch (pTipoEndereco)
            {
                case "Residencial": return TipoEndereco.Residencial;
                case "Comercial": return TipoEndereco.Comercial;
                case "Cobrança": return TipoEndereco.Cobranca;
                default: return TipoEndereco.Residencial;
            }
        }
        #endregion
        #region Tipo Telefone
        /// <summary>
        /// Like TipoEndereco, it has no zero member, so an unassigned value is 0 and is handled
        /// only by the converters' defaults.
        /// </summary>
        public enum TipoTelefone
        {
            Residencial = 1,
            Comercial = 2,
            Celular = 3,
            Recado = 4,
            Referencia = 5,
        }
        /// <summary>
        /// Codes 1 to 5 equal the numeric values. Anything else, such as 0 or 9, becomes
        /// Residencial.
        /// </summary>
        public static TipoTelefone ConverterTipoTelefone(Int32 pTipoTelefone)
        {
            switch (pTipoTelefone)
            {
                case 1: return TipoTelefone.Residencial;
                case 2: return TipoTelefone.Comercial;
                case 3: return TipoTelefone.Celular;
                case 4: return TipoTelefone.Recado;
                case 5: return TipoTelefone.Referencia;
                default: return TipoTelefone.Residencial;
            }
        }

        /// <summary>
        /// Unlike the address converter, an undefined value returns 0 here, not 1. That 0 read back
        /// through the integer overload becomes Residencial, so an undefined type does not
        /// round-trip.
        /// </summary>
        public static Int32 ConverterTipoTelefone(TipoTelefone pTipoTelefone)
        {
            switch (pTipoTelefone)
            {
                case TipoTelefone.Residencial: return 1;
                case TipoTelefone.Comercial: return 2;
                case TipoTelefone.Celular: return 3;
                case TipoTelefone.Recado: return 4;
                case TipoTelefone.Referencia: return 5;
                default: return 0;
            }
        }

        /// <summary>
        /// Display text; "Referência" is accented. Undefined values show as "Residencial".
        /// </summary>
        public static String ConverterTextoTipoTelefone(TipoTelefone pTipoTelefone)
        {
            switch (pTipoTelefone)
            {
                case TipoTelefone.Residencial: return "Residencial";
                case TipoTelefone.Comercial: return "Comercial";
                case TipoTelefone.Celular: return "Celular";
                case TipoTelefone.Recado: return "Recado";
                case TipoTelefone.Referencia: return "Referência";
                default: return "Residencial";
            }
        }
        /// <summary>
        /// Exact match against the display strings above. "Referencia" without the accent,
        /// "celular" in lower case, or null all give Residencial.
        /// </summary>
        public static TipoTelefone ConverterTextoTipoTelefone(string pTipoTelefone)
        {
            switch (pTipoTelefone)
            {
                case "Residencial": return TipoTelefone.Residencial;
                case "Comercial": return TipoTelefone.Comercial;
                case "Celular": return TipoTelefone.Celular;
                case "Recado": return TipoTelefone.Recado;
                case "Referência": return TipoTelefone.Referencia;
                default: return TipoTelefone.Residencial;
            }
        }
        #endregion
        #region Tipo Operadora
        /// <summary>
        /// Outros is zero, so an unassigned value, an unknown code and an unknown name all meet at
        /// the same member.
        /// </summary>
        public enum TipoOperadora
        {
            Outros = 0,
            Claro = 1,
            Vivo = 2,
            TIM = 3,
            Oi = 4,
            Nextel = 5
        }
        /// <summary>
        /// Codes 1 to 5 equal the numeric values. Every other integer, 0 included, maps to Outros.
        /// </summary>
        public static TipoOperadora ConverterTipoOperadora(Int32 pTipoOperadora)
        {
            switch (pTipoOperadora)
            {
                case 1: return TipoOperadora.Claro;
                case 2: return TipoOperadora.Vivo;
                case 3: return TipoOperadora.TIM;
                case 4: return TipoOperadora.Oi;
                case 5: return TipoOperadora.Nextel;
                default: return TipoOperadora.Outros;
            }
        }

        /// <summary>
        /// Outros and any undefined value return 0, which the integer overload maps back to Outros,
        /// so this pair round-trips on all inputs.
        /// </summary>
        public static Int32 ConverterTipoOperadora(TipoOperadora pTipoOperadora)
        {
            switch (pTipoOperadora)
            {
                case TipoOperadora.Claro: return 1;
                case TipoOperadora.Vivo: return 2;
                case TipoOperadora.TIM: return 3;
                case TipoOperadora.Oi: return 4;
                case TipoOperadora.Nextel: return 5;
                default: return 0;
            }
        }

        /// <summary>
        /// Outros and any value outside the named members produce the text "Outros".
        /// </summary>
        public static String ConverterTextoTipoOperadora(TipoOperadora pTipoOperadora)
        {
            switch (pTipoOperadora)
            {
                case TipoOperadora.Claro: return "Claro";
                case TipoOperadora.Vivo: return "Vivo";
                case TipoOperadora.TIM: return "TIM";
                case TipoOperadora.Oi: return "Oi";
                case TipoOperadora.Nextel: return "Nextel";
                default: return "Outros";
            }
        }
        /// <summary>
        /// Case-sensitive match on the names exactly as written above. "Tim" or "OI" give Outros,
        /// and so does null through the default branch.
        /// </summary>
        public static TipoOperadora ConverterTextoTipoOperadora(string pTipoOperadora)
        {
            switch (pTipoOperadora)
            {
                case "Claro": return TipoOperadora.Claro;
                case "Vivo": return TipoOperadora.Vivo;
                case "TIM": return TipoOperadora.TIM;
                case "Oi": return TipoOperadora.Oi;
                case "Nextel": return TipoOperadora.Nextel;
                default: return TipoOperadora.Outros;
            }
        }
        #endregion

        #region Sexo
        /// <summary>
        /// The DefaultValue attributes carry the same letters ConverterSexo writes. The converters
        /// below use their own literals and do not read these attributes, so changing one does not
        /// change the other.
        /// </summary>
        public enum Sexo
        {
            [System.ComponentModel.DefaultValue("N")]
            NaoDefinido = 0,
            [System.ComponentModel.DefaultValue("M")]
            Masculino = 1,
            [System.ComponentModel.DefaultValue("F")]
            Feminino = 2,
        }
        /// <summary>
        /// Reads a sex code by substring search rather than by equality, with Masculino as the
        /// fallback.
        /// </summary>
        public static Sexo ConverterSexo(String pSexo)
        {
            // Masculino is the fallback even though NaoDefinido is the zero member. An unknown
            // string such as "X" or lower-case "m" therefore reads as Masculino.
            TiposConsig.Sexo sexo = TiposConsig.Sexo.Masculino;
            // This check is needed because the Contains calls below would throw on a null string.
            // Empty and null return Masculino.
            if (String.IsNullOrEmpty(pSexo)) { return sexo; }
            // Tests are by containment in the order M, F, N, so the first letter found in that
            // order wins. For example, "MF" gives Masculino, "NF" gives Feminino, and " F " gives
            // Feminino despite the spaces.
            if (pSexo.Contains("M")) { sexo = TiposConsig.Sexo.Masculino; }
            else if (pSexo.Contains("F")) { sexo = TiposConsig.Sexo.Feminino; }
            else if (pSexo.Contains("N")) { sexo = TiposConsig.Sexo.NaoDefinido; }
            return sexo;
        }
        /// <summary>
        /// Writes the single letter for each member. An integer cast outside 0 to 2 returns an
        /// empty string, which the string overload reads back as Masculino.
        /// </summary>
        public static string ConverterSexo(TiposConsig.Sexo pSexo)
        {
            string vRetorno = string.Empty;
            switch (pSexo)
            {
                case Sexo.Masculino:
                    {
                        vRetorno = "M";
                        break;
                    }
                case Sexo.Feminino:
                    {
                        vRetorno = "F";
                        break;
                    }
                case Sexo.NaoDefinido:
                    {
                        vRetorno = "N";
                        break;
                    }
            }

            return vRetorno;
        }
        #endregion Sexo
        #region Estado Civil
        /// <summary>
        /// There is no member with value zero, so an unassigned EstadoCivil is an unnamed 0.
        /// </summary>
        public enum EstadoCivil
        {
            Casado = 1,
            Solteiro = 2,
            Divorciado = 3,
            Viuvo = 4,
            Desquitado = 5,
            Companheiro = 6,
        }
        /// <summary>
        /// Solteiro is the fallback, so 0, 7 or a negative code all read as Solteiro. The codes 1
        /// to 6 equal the numeric values.
        /// </summary>
        public static EstadoCivil ConverterEstadoCivil(Int32 pEstadoCivil)
        {
            EstadoCivil retorno = EstadoCivil.Solteiro;
            if (pEstadoCivil == 1) { retorno = EstadoCivil.Casado; }
            else if (pEstadoCivil == 2) { retorno = EstadoCivil.Solteiro; }
            else if (pEstadoCivil == 3) { retorno = EstadoCivil.Divorciado; }
            else if (pEstadoCivil == 4) { retorno = EstadoCivil.Viuvo; }
            else if (pEstadoCivil == 5) { retorno = EstadoCivil.Desquitado; }
            else if (pEstadoCivil == 6) { retorno = EstadoCivil.Companheiro; }

            return retorno;
        }
        /// <summary>
        /// An undefined value, such as the unnamed 0, returns 0. Reading that 0 back gives
        /// Solteiro, so the unset state does not survive a round trip.
        /// </summary>
        public static int ConverterEstadoCivil(EstadoCivil pEstadoCivil)
        {
            int retorno = 0;
            if (pEstadoCivil == EstadoCivil.Casado) { retorno = 1; }
            else if (pEstadoCivil == EstadoCivil.Solteiro) { retorno = 2; }
            else if (pEstadoCivil == EstadoCivil.Divorciado) { retorno = 3; }
            else if (pEstadoCivil == EstadoCivil.Viuvo) { retorno = 4; }
            else if (pEstadoCivil == EstadoCivil.Desquitado) { retorno = 5; }
            else if (pEstadoCivil == EstadoCivil.Companheiro) { retorno = 6; }

            return retorno;
        }
        #endregion Estado Civil
        #region Tipo Residencia
        /// <summary>
        /// Outros is declared last but has the explicit value 0, so reordering the lines does not
        /// change any number. It is also the fallback of the integer converter.
        /// </summary>
        public enum TipoResidencia
        {
            /// <summary>
            /// 0-Nenhum, 1-Própria, 2-Alugada, 3-De familiares, 4-Da empresa, 5-Financiada
            /// </summary>
            Propria = 1,
            Alugada = 2,
            De_Familiares = 3,
            Da_Empresa = 4,
            Financiada = 5,
            Hotel = 6,
            Outros = 0
        }
        /// <summary>
        /// Codes 1 to 6 equal the numeric values. Anything else, for example 0, 7 or -1, stays
        /// Outros.
        /// </summary>
        public static TipoResidencia ConverterTipoResidencia(Int32 pTipoResidencia)
        {
            TipoResidencia vTipoResidencia = TipoResidencia.Outros;
            if (pTipoResidencia == 1)
            {
                vTipoResidencia = TipoResidencia.Propria;
            }
            else if (pTipoResidencia == 2)
            {
                vTipoResidencia = TipoResidencia.Alugada;
            }
            else if (pTipoResidencia == 3)
            {
                vTipoResidencia = TipoResidencia.De_Familiares;
            }
            else if (pTipoResidencia == 4)
            {
                vTipoResidencia = TipoResidencia.Da_Empresa;
            }
            else if (pTipoResidencia == 5)
            {
                vTipoResidencia = TipoResidencia.Financiada;
            }
            else if (pTipoResidencia == 6)
            {
                vTipoResidencia = TipoResidencia.Hotel;
            }

            return vTipoResidencia;
        }
        /// <summary>
        /// Outros, and any value outside the named members, returns 0, which the integer overload
        /// maps back to Outros.
        /// </summary>
        public static Int32 ConverterTipoResidencia(TipoResidencia pTipoResidencia)
        {
            Int32 vTipoResidencia = 0;
            if (pTipoResidencia == TipoResidencia.Propria) { vTipoResidencia = 1; }
            else if (pTipoResidencia == TipoResidencia.Alugada) { vTipoResidencia = 2; }
            else if (pTipoResidencia == TipoResidencia.De_Familiares) { vTipoResidencia = 3; }
            else if (pTipoResidencia == TipoResidencia.Da_Empresa) { vTipoResidencia = 4; }
            else if (pTipoResidencia == TipoResidencia.Financiada) { vTipoResidencia = 5; }
            else if (pTipoResidencia == TipoResidencia.Hotel) { vTipoResidencia = 6; }

            return vTipoResidencia;
        }
        /// <summary>
        /// Returns display text with accents, such as "Própria". Outros, which has no branch,
        /// returns an empty string rather than "Outros".
        /// </summary>
        public static string ConverterDescricaoTipoResidencia(TipoResidencia pTipoResidencia)
        {
            string vRetorno = string.Empty;
            if (pTipoResidencia == TipoResidencia.Propria) { vRetorno = "Própria"; }
            else if (pTipoResidencia == TipoResidencia.Alugada) { vRetorno = "Alugada"; }
            else if (pTipoResidencia == TipoResidencia.De_Familiares) { vRetorno = "De Familiares"; }
            else if (pTipoResidencia == TipoResidencia.Da_Empresa) { vRetorno = "Da Empresa"; }
            else if (pTipoResidencia == TipoResidencia.Financiada) { vRetorno = "Financiada"; }
            else if (pTipoResidencia == TipoResidencia.Hotel) { vRetorno = "Hotel"; }

            return vRetorno;
        }
        #endregion Tipo de Residencia
        #region Tipo Instalação
        /// <summary>
        /// Comercial is numerically 2 and Residencial is 3, but the converters below use 2 for
        /// Residencial and 3 for Comercial. Code and numeric value therefore differ for these two
        /// members.
        /// </summary>
        public enum TipoInstalacao
        {
            /// <summary>
            /// 1-Industrial, 2-Residencial, 3-Comercial, 4-Outros
            /// </summary>
            Industrial = 1,
            Comercial = 2,
            Residencial = 3,
            Outros = 4
        }
        /// <summary>
        /// Code 2 gives Residencial and code 3 gives Comercial. A direct cast (TipoInstalacao)2
        /// would give Comercial instead, so stored codes must go through this method. Codes outside
        /// 1 to 4 give Outros.
        /// </summary>
        public static TipoInstalacao ConverterTipoInstalacao(Int32 pTipoInstalacao)
        {
            TipoInstalacao vRetorno = TipoInstalacao.Outros;
            if (pTipoInstalacao == 1) { vRetorno = TipoInstalacao.Industrial; }
            else if (pTipoInstalacao == 2) { vRetorno = TipoInstalacao.Residencial; }
            else if (pTipoInstalacao == 3) { vRetorno = TipoInstalacao.Comercial; }
            else if (pTipoInstalacao == 4) { vRetorno = TipoInstalacao.Outros; }

            return vRetorno;
        }
        /// <summary>
        /// Mirrors the integer overload: Residencial writes 2 and Comercial writes 3. An undefined
        /// value writes 0, which reads back as Outros.
        /// </summary>
        public static Int32 ConverterTipoInstalacao(TipoInstalacao pTipoInstalacao)
        {
            Int32 vRetorno = 0;
            if (pTipoInstalacao == TipoInstalacao.Industrial) { vRetorno = 1; }
            else if (pTipoInstalacao == TipoInstalacao.Residencial) { vRetorno = 2; }
            else if (pTipoInstalacao == TipoInstalacao.Comercial) { vRetorno = 3; }
            else if (pTipoInstalacao == TipoInstalacao.Outros) { vRetorno = 4; }

            return vRetorno;
        }
        #endregion Tipo Instalação
        #region Tipo Conta
        /// <summary>
        /// There is no zero member. CCIndividual, value 1, is what the integer converter falls back
        /// to.
        /// </summary>
        public enum TipoConta
        {
            CCIndividual = 1,
            CPIndividual = 2,
            ContaSalario = 3,
            CCConjunta = 4,
            CPConjunta = 5,
            ContaInvestimento = 6
        }
        /// <summary>
        /// Codes 1 to 6 equal the numeric values. Any other code, such as 0, becomes CCIndividual,
        /// the same result as an explicit 1.
        /// </summary>
        public static TipoConta ConverterTipoConta(int pTipoConta)
        {
            TipoConta retorno = TipoConta.CCIndividual;
            if (pTipoConta == 1) { retorno = TipoConta.CCIndividual; }
            else if (pTipoConta == 2) { retorno = TipoConta.CPIndividual; }
            else if (pTipoConta == 3) { retorno = TipoConta.ContaSalario; }
            else if (pTipoConta == 4) { retorno = TipoConta.CCConjunta; }
            else if (pTipoConta == 5) { retorno = TipoConta.CPConjunta; }
            else if (pTipoConta == 6) { retorno = TipoConta.ContaInvestimento; }

            return retorno;
        }

        /// <summary>
        /// An undefined value writes 0. Reading it back gives CCIndividual, so unset or
        /// out-of-range values do not round-trip.
        /// </summary>
        public static int ConverterTipoConta(TipoConta pTipoConta)
        {
            int vRetorno = 0;
            if (pTipoConta == TipoConta.CCIndividual) { vRetorno = 1; }
            else if (pTipoConta == TipoConta.CPIndividual) { vRetorno = 2; }
            else if (pTipoConta == TipoConta.ContaSalario) { vRetorno = 3; }
            else if (pTipoConta == TipoConta.CCConjunta) { vRetorno = 4; }
            else if (pTipoConta == TipoConta.CPConjunta) { vRetorno = 5; }
            else if (pTipoConta == TipoConta.ContaInvestimento) { vRetorno = 6; }

            return vRetorno;
        }
        /// <summary>
        /// Display texts for the six account types. An undefined value returns an empty string.
        /// </summary>
        public static string ConverterDescricaoTipoConta(TipoConta pTipoConta)
        {
            string retorno = string.Empty;
            if (pTipoConta == TipoConta.CCIndividual) { retorno = "CC Individual"; }
            else if (pTipoConta == TipoConta.CPIndividual) { retorno = "CP Individual"; }
            else if (pTipoConta == TipoConta.ContaSalario) { retorno = "Conta Salário"; }
            else if (pTipoConta == TipoConta.CCConjunta) { retorno = "CC Conjunta"; }
            else if (pTipoConta == TipoConta.CPConjunta) { retorno = "CP Conjunta"; }
            else if (pTipoConta == TipoConta.ContaInvestimento) { retorno = "Conta Investimento"; }

            return retorno;
        }
        #endregion
        #region Tipo Situação Proposta
        /// <summary>
        /// Proposal situations, exchanged as three-letter codes by the pair below. There is no zero
        /// member, and Cadastro is the fallback in both directions.
        /// </summary>
        [System.Serializable]
        public enum TipoSituacaoProposta
        {
            Cadastro = 1,
            Andamento = 2,
            Aprovado = 3,
            Integrado = 4,
            Reprovado = 5,
            Cancelado = 6,
            Pendente = 7,
            Simulacao = 8,
            Liberado = 9,
            Total = 10
        }
        /// <summary>
        /// Situations of a retention proposal, a separate enum. Pendente is 1 here but 7 in
        /// TipoSituacaoProposta, so values of the two enums must not be cast into each other.
        /// </summary>
        [System.Serializable]
        public enum TipoSituacaoPropostaRetencao
        {
            Pendente = 1,
            Aprovado = 2,
            Recusado = 3,
            Expirado = 4,
            InformarSaldo_PV = 5
        }
        /// <summary>
        /// BPO – Proposta efetivada no BPO (CAD – Cadastro, AND - Andamento, APR – Aprovada [Também é o Todas], INT – Integrabackoffice (Pendente), REP - Reprovada, CAN - Cancelada)
        /// </summary>
        /// <param name="pTipoSituacaoProposta"></param>
        /// <returns></returns>
        public static TipoSituacaoProposta ConverterTipoSituacaoProposta(string pTipoSituacaoProposta)
        {
            // Cadastro is the starting value, so "CAD", null and any unknown code such as "cad"
            // all give Cadastro.
            TipoSituacaoProposta retorno = TipoSituacaoProposta.Cadastro;
            if (pTipoSituacaoProposta == "CAD") { retorno = TipoSituacaoProposta.Cadastro; }
            // The chain restarts with a plain if after the "CAD" test. The codes are distinct, so
            // at most one branch matches and the result equals that of a single chain.
            if (pTipoSituacaoProposta == "AND") { retorno = TipoSituacaoProposta.Andamento; }
            else if (pTipoSituacaoProposta == "APR") { retorno = TipoSituacaoProposta.Aprovado; }
            else if (pTipoSituacaoProposta == "INT") { retorno = TipoSituacaoProposta.Integrado; }
            else if (pTipoSituacaoProposta == "REP") { retorno = TipoSituacaoProposta.Reprovado; }
            else if (pTipoSituacaoProposta == "CAN") { retorno = TipoSituacaoProposta.Cancelado; }
            else if (pTipoSituacaoProposta == "PEN") { retorno = TipoSituacaoProposta.Pendente; }
            else if (pTipoSituacaoProposta == "SIM") { retorno = TipoSituacaoProposta.Simulacao; }
            else if (pTipoSituacaoProposta == "LIB") { retorno = TipoSituacaoProposta.Liberado; }
            else if (pTipoSituacaoProposta == "TOT") { retorno = TipoSituacaoProposta.Total; }

            return retorno;
        }
        /// <summary>
        /// Writes the three-letter code for each member. An integer cast outside 1 to 10 writes
        /// "CAD", which reads back as Cadastro.
        /// </summary>
        public static string ConverterTipoSituacaoProposta(TipoSituacaoProposta pTipoSituacaoProposta)
        {
            string retorno = "CAD";
            if (pTipoSituacaoProposta == TipoSituacaoProposta.Cadastro) { retorno = "CAD"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Andamento) { retorno = "AND"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Aprovado) { retorno = "APR"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Integrado) { retorno = "INT"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Reprovado) { retorno = "REP"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Cancelado) { retorno = "CAN"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Pendente) { retorno = "PEN"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Simulacao) { retorno = "SIM"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Liberado) { retorno = "LIB"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Total) { retorno = "TOT"; }
            return retorno;
        }
        /// <summary>
        /// Returns plural display labels for most members, such as "Aprovadas". Undefined values
        /// show as "Cadastradas".
        /// </summary>
        public static string ConverterDescricaoTipoSituacaoProposta(TipoSituacaoProposta pTipoSituacaoProposta)
        {
            string retorno = "Cadastradas";
            if (pTipoSituacaoProposta == TipoSituacaoProposta.Cadastro) { retorno = "Cadastradas"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Andamento) { retorno = "Em Andamento"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Aprovado) { retorno = "Aprovadas"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Integrado) { retorno = "Integradas"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Reprovado) { retorno = "Reprovadas"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Cancelado) { retorno = "Canceladas"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Pendente) { retorno = "Pendentes"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Simulacao) { retorno = "Simulação"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Liberado) { retorno = "Liberado"; }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Total) { retorno = "Total"; }
            return retorno;
        }
        /// <summary>
        /// BPO – Proposta efetivada no BPO (PEN – Pendente, APR – Aprovado, REP - Recusado)
        /// </summary>
        /// <param name="pTipoSituacaoProposta"></param>
        /// <returns></returns>
        public static TipoSituacaoPropostaRetencao ConverterTipoSituacaoPropostaRetencao(string pTipoSituacaoProposta)
        {
            // Pendente is the fallback, so "PEN", null and any unknown code give Pendente.
            TipoSituacaoPropostaRetencao retorno = TipoSituacaoPropostaRetencao.Pendente;
            if (pTipoSituacaoProposta == "PEN") { retorno = TipoSituacaoPropostaRetencao.Pendente; }
            // As in the proposal situation converter, a separate if follows the "PEN" test.
            // Distinct codes keep the outcome equal to a single chain. "REP" maps to Recusado
            // here, whereas it maps to Reprovado in TipoSituacaoProposta.
            if (pTipoSituacaoProposta == "APR") { retorno = TipoSituacaoPropostaRetencao.Aprovado; }
            else if (pTipoSituacaoProposta == "REP") { retorno = TipoSituacaoPropostaRetencao.Recusado; }
            else if (pTipoSituacaoProposta == "EXP") { retorno = TipoSituacaoPropostaRetencao.Expirado; }
            else if (pTipoSituacaoProposta == "ATD") { retorno = TipoSituacaoPropostaRetencao.InformarSaldo_PV; }

            return retorno;
        }
        /// <summary>
        /// InformarSaldo_PV is written as "ATD", not as an abbreviation of its name. Undefined
        /// values write "PEN".
        /// </summary>
        public static string ConverterTipoSituacaoPropostaRetencao(TipoSituacaoPropostaRetencao pTipoSituacaoProposta)
        {
            string retorno = "PEN";
            if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.Pendente) { retorno = "PEN"; }
            else if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.Aprovado) { retorno = "APR"; }
            else if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.Recusado) { retorno = "REP"; }
            else if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.Expirado) { retorno = "EXP"; }
            else if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.InformarSaldo_PV) { retorno = "ATD"; }
            return retorno;
        }
        /// <summary>
        /// The text "Pendente" is returned only for values outside the named members. The Pendente
        /// member itself shows as "Aguardando Retenção".
        /// </summary>
        public static string ConverterDescricaoTipoSituacaoPropostaRetencao(TipoSituacaoPropostaRetencao pTipoSituacaoProposta)
        {
            string retorno = "Pendente";
            if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.Pendente) { retorno = "Aguardando Retenção"; }
            else if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.Aprovado) { retorno = "Retenção Realizada"; }
            else if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.Recusado) { retorno = "Retenção Recusada"; }
            else if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.Expirado) { retorno = "Prazo Expirado"; }
            else if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.InformarSaldo_PV) { retorno = "Informar Saldo - PV"; }
            return retorno;
        }
        #endregion
        #region Tipo do arquivo
        /// <summary>
        /// PDF is zero, so an unassigned value reads as PDF, while unknown extension strings
        /// convert to Outros.
        /// </summary>
        public enum TipoExtensaoArquivo
        {
            PDF = 0,
            PNG = 1,
            JPG = 2,
            JPEG = 3,
            GIF = 4,
            MP3 = 5,
            MP4 = 6,
            Outros = 7
        }
        /// <summary>
        /// Expects the upper-case extension without a dot. For example, "pdf" or ".PDF" gives
        /// Outros. "JPG" and "JPEG" stay distinct members.
        /// </summary>
        public static TipoExtensaoArquivo ConverterTipoExtensaoArquivo(String pExtensao)
        {
            TiposConsig.TipoExtensaoArquivo tipoExtensao = TiposConsig.TipoExtensaoArquivo.Outros;
            if (pExtensao == "PDF") { tipoExtensao = TiposConsig.TipoExtensaoArquivo.PDF; }
            else if (pExtensao == "PNG") { tipoExtensao = TiposConsig.TipoExtensaoArquivo.PNG; }
            else if (pExtensao == "JPEG") { tipoExtensao = TiposConsig.TipoExtensaoArquivo.JPEG; }
            else if (pExtensao == "JPG") { tipoExtensao = TiposConsig.TipoExtensaoArquivo.JPG; }
            else if (pExtensao == "GIF") { tipoExtensao = TiposConsig.TipoExtensaoArquivo.GIF; }
            else if (pExtensao == "MP3") { tipoExtensao = TiposConsig.TipoExtensaoArquivo.MP3; }
            else if (pExtensao == "MP4") { tipoExtensao = TiposConsig.TipoExtensaoArquivo.MP4; }

            return tipoExtensao;
        }
        /// <summary>
        /// Outros and undefined values write "OUTROS". That string is not among the tested codes,
        /// so it reads back as Outros through the fallback.
        /// </summary>
        public static string ConverterTipoExtensaoArquivo(TiposConsig.TipoExtensaoArquivo pExtensao)
        {
            string retorno = "OUTROS";
            if (pExtensao == TiposConsig.TipoExtensaoArquivo.PDF) { retorno = "PDF"; }
            else if (pExtensao == TiposConsig.TipoExtensaoArquivo.PNG) { retorno = "PNG"; }
            else if (pExtensao == TiposConsig.TipoExtensaoArquivo.JPEG) { retorno = "JPEG"; }
            else if (pExtensao == TiposConsig.TipoExtensaoArquivo.JPG) { retorno = "JPG"; }
            else if (pExtensao == TiposConsig.TipoExtensaoArquivo.GIF) { retorno = "GIF"; }
            else if (pExtensao == TiposConsig.TipoExtensaoArquivo.MP3) { retorno = "MP3"; }
            else if (pExtensao == TiposConsig.TipoExtensaoArquivo.MP4) { retorno = "MP4"; }

            return retorno;
        }
        #endregion
        #region Tipo de Documento
        /// <summary>
        /// Outros has numeric value 21, but its integer code in the converters is 99. The two are
        /// not interchangeable.
        /// </summary>
        public enum TipoDocumento
        {
            Nao_Definido = 0,
            RG = 1,
            CPF = 2,
            CNH = 3,
            Comprovante_Endereco = 4,
            Comprovante_Renda = 5,
            Peculio = 6,
            Extrato_Bancario = 7,
            Comprovante_Averbacao = 8,
            Boleto_Bancario = 9,
            TermoDePortabilidade = 10,
            CCB = 11,
            Carta_TED = 12,
            Audio_Gravacao = 13,
            Texto_Cliente = 14,
            Selfie = 15,
            VideoCliente = 16,
            TermoDeAdesao = 17,
            FichaCadastral = 18,
            AutorizacaoDescontoFolha = 19,
            AutorizacaoSaqueViaCartao = 20,
            Outros = 21
        }
        /// <summary>
        /// Codes 0 to 20 equal the numeric values, and 99 gives Outros. Code 21, the numeric value
        /// of Outros, and any other number give Nao_Definido.
        /// </summary>
        public static TipoDocumento ConverterTipoDocumento(Int32 pTipoDocumento)
        {
            TipoDocumento retorno = TipoDocumento.Nao_Definido;
            if (pTipoDocumento == 0) { retorno = TipoDocumento.Nao_Definido; }
            else if (pTipoDocumento == 1) { retorno = TipoDocumento.RG; }
            else if (pTipoDocumento == 2) { retorno = TipoDocumento.CPF; }
            else if (pTipoDocumento == 3) { retorno = TipoDocumento.CNH; }
            else if (pTipoDocumento == 4) { retorno = TipoDocumento.Comprovante_Endereco; }
            else if (pTipoDocumento == 5) { retorno = TipoDocumento.Comprovante_Renda; }
            else if (pTipoDocumento == 6) { retorno = TipoDocumento.Peculio; }
            else if (pTipoDocumento == 7) { retorno = TipoDocumento.Extrato_Bancario; }
            else if (pTipoDocumento == 8) { retorno = TipoDocumento.Comprovante_Averbacao; }
            else if (pTipoDocumento == 9) { retorno = TipoDocumento.Boleto_Bancario; }
            else if (pTipoDocumento == 10) { retorno = TipoDocumento.TermoDePortabilidade; }
            else if (pTipoDocumento == 11) { retorno = TipoDocumento.CCB; }
            else if (pTipoDocumento == 12) { retorno = TipoDocumento.Carta_TED; }
            else if (pTipoDocumento == 13) { retorno = TipoDocumento.Audio_Gravacao; }
            else if (pTipoDocumento == 14) { retorno = TipoDocumento.Texto_Cliente; }
            else if (pTipoDocumento == 15) { retorno = TipoDocumento.Selfie; }
            else if (pTipoDocumento == 16) { retorno = TipoDocumento.VideoCliente; }
            else if (pTipoDocumento == 17) { retorno = TipoDocumento.TermoDeAdesao; }
            else if (pTipoDocumento == 18) { retorno = TipoDocumento.FichaCadastral; }
            else if (pTipoDocumento == 19) { retorno = TipoDocumento.AutorizacaoDescontoFolha; }
            else if (pTipoDocumento == 20) { retorno = TipoDocumento.AutorizacaoSaqueViaCartao; }
            else if (pTipoDocumento == 99) { retorno = TipoDocumento.Outros; }

            return retorno;
        }

        /// <summary>
        /// Named with an Int suffix because the string-returning converter takes the same
        /// parameter, and C# overloads cannot differ only by return type. Outros writes 99, and
        /// undefined values write 0.
        /// </summary>
        public static Int32 ConverterTipoDocumentoInt(TipoDocumento pTipoDocumento)
        {
            Int32 retorno = 0;
            if (pTipoDocumento == TipoDocumento.Nao_Definido) { retorno = 0; }
            else if (pTipoDocumento == TipoDocumento.RG) { retorno = 1; }
            else if (pTipoDocumento == TipoDocumento.CPF) { retorno = 2; }
            else if (pTipoDocumento == TipoDocumento.CNH) { retorno = 3; }
            else if (pTipoDocumento == TipoDocumento.Comprovante_Endereco) { retorno = 4; }
            else if (pTipoDocumento == TipoDocumento.Comprovante_Renda) { retorno = 5; }
            else if (pTipoDocumento == TipoDocumento.Peculio) { retorno = 6; }
            else if (pTipoDocumento == TipoDocumento.Extrato_Bancario) { retorno = 7; }
            else if (pTipoDocumento == TipoDocumento.Comprovante_Averbacao) { retorno = 8; }
            else if (pTipoDocumento == TipoDocumento.Boleto_Bancario) { retorno = 9; }
            else if (pTipoDocumento == TipoDocumento.TermoDePortabilidade) { retorno = 10; }
            else if (pTipoDocumento == TipoDocumento.CCB) { retorno = 11; }
            else if (pTipoDocumento == TipoDocumento.Carta_TED) { retorno = 12; }
            else if (pTipoDocumento == TipoDocumento.Audio_Gravacao) { retorno = 13; }
            else if (pTipoDocumento == TipoDocumento.Texto_Cliente) { retorno = 14; }
            else if (pTipoDocumento == TipoDocumento.Selfie) { retorno = 15; }
            else if (pTipoDocumento == TipoDocumento.VideoCliente) { retorno = 16; }
            else if (pTipoDocumento == TipoDocumento.TermoDeAdesao) { retorno = 17; }
            else if (pTipoDocumento == TipoDocumento.FichaCadastral) { retorno = 18; }
            else if (pTipoDocumento == TipoDocumento.AutorizacaoDescontoFolha) { retorno = 19; }
            else if (pTipoDocumento == TipoDocumento.AutorizacaoSaqueViaCartao) { retorno = 20; }
            else if (pTipoDocumento == TipoDocumento.Outros) { retorno = 99; }

            return retorno;
        }

        /// <summary>
        /// Returns Portuguese display names, for example "Pecúlio por Morte" for Peculio. Any value
        /// outside the named members shows as "Outros".
        /// </summary>
        public static string ConverterTipoDocumento(TipoDocumento pTipoDocumento)
        {
            string retorno = "Outros";
            if (pTipoDocumento == TipoDocumento.Nao_Definido) { retorno = "Não Definido"; }
            else if (pTipoDocumento == TipoDocumento.RG) { retorno = "RG"; }
            else if (pTipoDocumento == TipoDocumento.CPF) { retorno = "CPF"; }
            else if (pTipoDocumento == TipoDocumento.CNH) { retorno = "CNH"; }
            else if (pTipoDocumento == TipoDocumento.Comprovante_Endereco) { retorno = "Comprovante de Endereço"; }
            else if (pTipoDocumento == TipoDocumento.Comprovante_Renda) { retorno = "Comprovante de Renda"; }
            else if (pTipoDocumento == TipoDocumento.Peculio) { retorno = "Pecúlio por Morte"; }
            else if (pTipoDocumento == TipoDocumento.Extrato_Bancario) { retorno = "Extrato Bancário"; }
            else if (pTipoDocumento == TipoDocumento.Comprovante_Averbacao) { retorno = "Comprovante de Averbação"; }
            else if (pTipoDocumento == TipoDocumento.Boleto_Bancario) { retorno = "Boleto Bancário"; }
            else if (pTipoDocumento == TipoDocumento.TermoDePortabilidade) { retorno = "Termo de Portabilidade"; }
            else if (pTipoDocumento == TipoDocumento.CCB) { retorno = "CCB"; }
            else if (pTipoDocumento == TipoDocumento.Carta_TED) { retorno = "Carta TED"; }
            else if (pTipoDocumento == TipoDocumento.Audio_Gravacao) { retorno = "Audio/Gravação"; }
            else if (pTipoDocumento == TipoDocumento.Texto_Cliente) { retorno = "Texto do Cliente"; }
            else if (pTipoDocumento == TipoDocumento.Selfie) { retorno = "Selfie"; }
            else if (pTipoDocumento == TipoDocumento.VideoCliente) { retorno = "Vídeo do Cliente"; }
            else if (pTipoDocumento == TipoDocumento.TermoDeAdesao) { retorno = "Termo de Adesão"; }
            else if (pTipoDocumento == TipoDocumento.FichaCadastral) { retorno = "Ficha Cadastral"; }
            else if (pTipoDocumento == TipoDocumento.AutorizacaoDescontoFolha) { retorno = "Autorização de Desconto em Folha"; }
            else if (pTipoDocumento == TipoDocumento.AutorizacaoSaqueViaCartao) { retorno = "Autorização de Saque via Cartão"; }
            else if (pTipoDocumento == TipoDocumento.Outros) { retorno = "Outros"; }

            return retorno;
        }
        #endregion
        #region Tipo Beneficiario
        /// <summary>
        /// Loja is both the zero member and the fallback of both converters. Its code is "L".
        /// </summary>
        public enum TipoBeneficiarioProposta
        {
            Loja = 0,
            Terceiro = 1,
            Cliente = 2,
            Refin = 3
        }
        /// <summary>
        /// "L", "T", "C" and "R" map to the four members. Anything else, including null, gives
        /// Loja.
        /// </summary>
        public static TipoBeneficiarioProposta ConverterTipoBeneficiarioProposta(string pTipoBeneficiario)
        {
            TipoBeneficiarioProposta retorno = TipoBeneficiarioProposta.Loja;
            if (pTipoBeneficiario == "L") { retorno = TipoBeneficiarioProposta.Loja; }
            else if (pTipoBeneficiario == "T") { retorno = TipoBeneficiarioProposta.Terceiro; }
            else if (pTipoBeneficiario == "C") { retorno = TipoBeneficiarioProposta.Cliente; }
            else if (pTipoBeneficiario == "R") { retorno = TipoBeneficiarioProposta.Refin; }

            return retorno;
        }
        /// <summary>
        /// Undefined values write "L", which reads back as Loja.
        /// </summary>
        public static string ConverterTipoBeneficiarioProposta(TipoBeneficiarioProposta pTipoBeneficiario)
        {
            string retorno = "L";
            if (pTipoBeneficiario == TipoBeneficiarioProposta.Loja) { retorno = "L"; }
            else if (pTipoBeneficiario == TipoBeneficiarioProposta.Terceiro) { retorno = "T"; }
            else if (pTipoBeneficiario == TipoBeneficiarioProposta.Cliente) { retorno = "C"; }
            else if (pTipoBeneficiario == TipoBeneficiarioProposta.Refin) { retorno = "R"; }

            return retorno;
        }
        #endregion
        #region Tipo Proposta
        /// <summary>
        /// The integer codes used by the converters equal these numeric values, 0 to 8.
        /// </summary>
        public enum TipoProposta
        {
            NaoDefinido = 0,
            Nova = 1,
            Refinanciamento = 2,
            Portabilidade = 3,
            RefinPortabilidade = 4,
            Transfer = 5,
            RefinTransfer = 6,
            Retencao = 7,
            RefinPortabilidadePos = 8,
        }
        /// <summary>
        /// Codes 0 to 8 map one to one. Any other number, for example 9, gives NaoDefinido.
        /// </summary>
        public static TipoProposta ConverterTipoProposta(Int32 pTipo)
        {
            TipoProposta vRetorno = TipoProposta.NaoDefinido;
            if (pTipo == 0) { vRetorno = TipoProposta.NaoDefinido; }
            else if (pTipo == 1) { vRetorno = TipoProposta.Nova; }
            else if (pTipo == 2) { vRetorno = TipoProposta.Refinanciamento; }
            else if (pTipo == 3) { vRetorno = TipoProposta.Portabilidade; }
            else if (pTipo == 4) { vRetorno = TipoProposta.RefinPortabilidade; }
            else if (pTipo == 5) { vRetorno = TipoProposta.Transfer; }
            else if (pTipo == 6) { vRetorno = TipoProposta.RefinTransfer; }
            else if (pTipo == 7) { vRetorno = TipoProposta.Retencao; }
            else if (pTipo == 8) { vRetorno = TipoProposta.RefinPortabilidadePos; }

            return vRetorno;
        }
        /// <summary>
        /// Undefined values write 0, which reads back as NaoDefinido.
        /// </summary>
        public static Int32 ConverterTipoProposta(TipoProposta pTipo)
        {
            Int32 vRetorno = 0;
            if (pTipo == TipoProposta.NaoDefinido) { vRetorno = 0; }
            else if (pTipo == TipoProposta.Nova) { vRetorno = 1; }
            else if (pTipo == TipoProposta.Refinanciamento) { vRetorno = 2; }
            else if (pTipo == TipoProposta.Portabilidade) { vRetorno = 3; }
            else if (pTipo == TipoProposta.RefinPortabilidade) { vRetorno = 4; }
            else if (pTipo == TipoProposta.Transfer) { vRetorno = 5; }
            else if (pTipo == TipoProposta.RefinTransfer) { vRetorno = 6; }
            else if (pTipo == TipoProposta.Retencao) { vRetorno = 7; }
            else if (pTipo == TipoProposta.RefinPortabilidadePos) { vRetorno = 8; }

            return vRetorno;
        }
        /// <summary>
        /// Returns the display text for each proposal type. NaoDefinido and undefined values get an
        /// empty string.
        /// </summary>
        public static string ConverterDescricaoTipoProposta(TipoProposta pTipo)
        {
            string vRetorno = string.Empty;
            if (pTipo == TipoProposta.Nova) { vRetorno = "Empréstimo Novo"; }
            else if (pTipo == TipoProposta.Refinanciamento) { vRetorno = "Refinanciamento"; }
            else if (pTipo == TipoProposta.Portabilidade) { vRetorno = "Portabilidade"; }
            else if (pTipo == TipoProposta.RefinPortabilidade) { vRetorno = "Portabilidade com Refinanciamento"; }
            else if (pTipo == TipoProposta.Transfer) { vRetorno = "Transfer"; }
            else if (pTipo == TipoProposta.RefinTransfer) { vRetorno = "Transfer com Refinanciamento"; }
            else if (pTipo == TipoProposta.Retencao) { vRetorno = "Retenção"; }
            else if (pTipo == TipoProposta.RefinPortabilidadePos) { vRetorno = "Refinanciamento de Portabilidade - Pós"; }

            return vRetorno;
        }
        #endregion
        #region Natureza de Ocupação
        /// <summary>
        /// NaoDefinido is zero and the fallback. The integer codes 1 to 10 equal the numeric
        /// values.
        /// </summary>
        public enum NaturezaOcupacao
        {
            NaoDefinido = 0,
            Assalariado = 1,
            Autonomo = 2,
            Profissional_Liberal = 3,
            Aposentado = 4,
            Pensionista = 5,
            Empresario = 6,
            Funcionario_Publico = 7,
            Agricultores = 8,
            Sacerdote = 9,
            Capitalista = 10
        }
        /// <summary>
        /// Code 0 and any code outside 1 to 10 stay NaoDefinido.
        /// </summary>
        public static NaturezaOcupacao ConverterNaturezaOcupacao(Int32 pTipo)
        {
            NaturezaOcupacao vRetorno = NaturezaOcupacao.NaoDefinido;
            if (pTipo == 1) { vRetorno = NaturezaOcupacao.Assalariado; }
            else if (pTipo == 2) { vRetorno = NaturezaOcupacao.Autonomo; }
            else if (pTipo == 3) { vRetorno = NaturezaOcupacao.Profissional_Liberal; }
            else if (pTipo == 4) { vRetorno = NaturezaOcupacao.Aposentado; }
            else if (pTipo == 5) { vRetorno = NaturezaOcupacao.Pensionista; }
            else if (pTipo == 6) { vRetorno = NaturezaOcupacao.Empresario; }
            else if (pTipo == 7) { vRetorno = NaturezaOcupacao.Funcionario_Publico; }
            else if (pTipo == 8) { vRetorno = NaturezaOcupacao.Agricultores; }
            else if (pTipo == 9) { vRetorno = NaturezaOcupacao.Sacerdote; }
            else if (pTipo == 10) { vRetorno = NaturezaOcupacao.Capitalista; }

            return vRetorno;
        }
        /// <summary>
        /// NaoDefinido and undefined values write 0, which reads back as NaoDefinido.
        /// </summary>
        public static Int32 ConverterNaturezaOcupacao(NaturezaOcupacao pTipo)
        {
            Int32 vRetorno = 0;
            if (pTipo == NaturezaOcupacao.Assalariado) { vRetorno = 1; }
            else if (pTipo == NaturezaOcupacao.Autonomo) { vRetorno = 2; }
            else if (pTipo == NaturezaOcupacao.Profissional_Liberal) { vRetorno = 3; }
            else if (pTipo == NaturezaOcupacao.Aposentado) { vRetorno = 4; }
            else if (pTipo == NaturezaOcupacao.Pensionista) { vRetorno = 5; }
            else if (pTipo == NaturezaOcupacao.Empresario) { vRetorno = 6; }
            else if (pTipo == NaturezaOcupacao.Funcionario_Publico) { vRetorno = 7; }
            else if (pTipo == NaturezaOcupacao.Agricultores) { vRetorno = 8; }
            else if (pTipo == NaturezaOcupacao.Sacerdote) { vRetorno = 9; }
            else if (pTipo == NaturezaOcupacao.Capitalista) { vRetorno = 10; }

            return vRetorno;
        }
        /// <summary>
        /// Accented display texts; some members combine several occupations in one label, such as
        /// "Pastor/Padre/Sacerdote". NaoDefinido returns an empty string.
        /// </summary>
        public static string ConverterDescricaoNaturezaOcupacao(NaturezaOcupacao pTipo)
        {
            string vRetorno = string.Empty;
            if (pTipo == NaturezaOcupacao.Assalariado) { vRetorno = "Assalariado"; }
            else if (pTipo == NaturezaOcupacao.Autonomo) { vRetorno = "Autônomo"; }
            else if (pTipo == NaturezaOcupacao.Profissional_Liberal) { vRetorno = "Profissional Liberal"; }
            else if (pTipo == NaturezaOcupacao.Aposentado) { vRetorno = "Aposentado"; }
            else if (pTipo == NaturezaOcupacao.Pensionista) { vRetorno = "Pensionista"; }
            else if (pTipo == NaturezaOcupacao.Empresario) { vRetorno = "Empresário"; }
            else if (pTipo == NaturezaOcupacao.Funcionario_Publico) { vRetorno = "Funcionário Público"; }
            else if (pTipo == NaturezaOcupacao.Agricultores) { vRetorno = "Agricultores/Pecuaristas"; }
            else if (pTipo == NaturezaOcupacao.Sacerdote) { vRetorno = "Pastor/Padre/Sacerdote"; }
            else if (pTipo == NaturezaOcupacao.Capitalista) { vRetorno = "Capitalista"; }

            return vRetorno;
        }
        #endregion
        #region Tipo de Valor
        /// <summary>
        /// Fixo is zero and the fallback of both converters.
        /// </summary>
        public enum TipoValor
        {
            Fixo = 0,
            Percentual = 1
        }
        /// <summary>
        /// Only "P" gives Percentual. "F", null and any other string, such as "p", give Fixo.
        /// </summary>
        public static TipoValor ConverterTipoValor(String pTipo)
        {
            TiposConsig.TipoValor tipoValor = TiposConsig.TipoValor.Fixo;
            if (pTipo == "F") { tipoValor = TiposConsig.TipoValor.Fixo; }
            else if (pTipo == "P") { tipoValor = TiposConsig.TipoValor.Percentual; }
            return tipoValor;
        }
        /// <summary>
        /// Undefined values write "F", which reads back as Fixo.
        /// </summary>
        public static string ConverterTipoValor(TiposConsig.TipoValor pTipo)
        {
            string retorno = "F";
            if (pTipo == TiposConsig.TipoValor.Fixo) { retorno = "F"; }
            else if (pTipo == TiposConsig.TipoValor.Percentual) { retorno = "P"; }
            return retorno;
        }
        #endregion
        #region Tipo de Pessoa
        /// <summary>
        /// The Description attributes give accented labels. The converters below do not read them;
        /// they use their own one-letter codes.
        /// </summary>
        public enum TipoPessoa
        {
            [Description("Não Definido")]
            NaoDefinido = 0,
            [Description("Física")]
            Fisica = 1,
            [Description("Jurídica")]
            Juridica = 2
        }
        /// <summary>
        /// "F" gives Fisica and "J" gives Juridica. Anything else, including null, gives
        /// NaoDefinido.
        /// </summary>
        public static TipoPessoa ConverterTipoPessoa(String pTipo)
        {
            TiposConsig.TipoPessoa tipoPessoa = TiposConsig.TipoPessoa.NaoDefinido;
            if (pTipo == "F") { tipoPessoa = TiposConsig.TipoPessoa.Fisica; }
            else if (pTipo == "J") { tipoPessoa = TiposConsig.TipoPessoa.Juridica; }
            return tipoPessoa;
        }
        /// <summary>
        /// NaoDefinido and undefined values return an empty string, which reads back as
        /// NaoDefinido.
        /// </summary>
        public static string ConverterTipoPessoa(TiposConsig.TipoPessoa pTipo)
        {
            string vRetorno = "";
            if (pTipo == TiposConsig.TipoPessoa.Fisica)
            {
                vRetorno = "F";
            }
            else if (pTipo == TiposConsig.TipoPessoa.Juridica)
            {
                vRetorno = "J";
            }
            return vRetorno;
        }
        #endregion
        #region Tipo Retencao Loja
        /// <summary>
        /// NaoDefinido is zero and is written as "N" by the converter below.
        /// </summary>
        public enum TipoRetencaoLoja
        {
            NaoDefinido = 0,
            Propria = 1,
            Terceiro = 2
        }
        /// <summary>
        /// "P" gives Propria and "T" gives Terceiro. "N" has no branch of its own and reaches
        /// NaoDefinido through the fallback, as does any other string.
        /// </summary>
        public static TipoRetencaoLoja ConverterTipoRetencaoLoja(String pTipo)
        {
            TiposConsig.TipoRetencaoLoja tipoRetencao = TiposConsig.TipoRetencaoLoja.NaoDefinido;
            if (pTipo == "P") { tipoRetencao = TiposConsig.TipoRetencaoLoja.Propria; }
            else if (pTipo == "T") { tipoRetencao = TiposConsig.TipoRetencaoLoja.Terceiro; }
            return tipoRetencao;
        }
        /// <summary>
        /// NaoDefinido and undefined values write "N". Because the string overload treats "N" as
        /// unknown, this still round-trips to NaoDefinido.
        /// </summary>
        public static string ConverterTipoRetencaoLoja(TiposConsig.TipoRetencaoLoja pTipo)
        {
            string retorno = "N";
            if (pTipo == TiposConsig.TipoRetencaoLoja.Propria) { retorno = "P"; }
            else if (pTipo == TiposConsig.TipoRetencaoLoja.Terceiro) { retorno = "T"; }
            return retorno;
        }
        #endregion
        #region TipoAcaoEsteira
        /// <summary>
        /// Actions encoded as three-letter codes. "APR", "REP" and "PEN" also occur as situation
        /// codes above, but here they map to this enum.
        /// </summary>
        public enum TipoAcaoEsteira
        {
            NaoDefinido = 0,
            Aprovar = 1,
            Reprovar = 2,
            Pendenciar = 3,
            RetornarFluxo = 4
        }
        /// <summary>
        /// The four codes map to Aprovar, Reprovar, Pendenciar and RetornarFluxo. Anything else,
        /// including null, gives NaoDefinido.
        /// </summary>
        public static TipoAcaoEsteira ConverterTipoAcaoEsteira(String pTipoAcaoEsteira)
        {
            TipoAcaoEsteira retorno = TipoAcaoEsteira.NaoDefinido;
            if (pTipoAcaoEsteira == "APR") { retorno = TipoAcaoEsteira.Aprovar; }
            else if (pTipoAcaoEsteira == "REP") { retorno = TipoAcaoEsteira.Reprovar; }
            else if (pTipoAcaoEsteira == "PEN") { retorno = TipoAcaoEsteira.Pendenciar; }
            else if (pTipoAcaoEsteira == "RET") { retorno = TipoAcaoEsteira.RetornarFluxo; }

            return retorno;
        }
        /// <summary>
        /// NaoDefinido and undefined values return an empty string, which reads back as
        /// NaoDefinido.
        /// </summary>
        public static string ConverterTipoAcaoEsteira(TiposConsig.TipoAcaoEsteira pTipoAcaoEsteira)
        {
            string retorno = string.Empty;
            if (pTipoAcaoEsteira == TipoAcaoEsteira.Aprovar) { retorno = "APR"; }
            else if (pTipoAcaoEsteira == TipoAcaoEsteira.Reprovar) { retorno = "REP"; }
            else if (pTipoAcaoEsteira == TipoAcaoEsteira.Pendenciar) { retorno = "PEN"; }
            else if (pTipoAcaoEsteira == TipoAcaoEsteira.RetornarFluxo) { retorno = "RET"; }

            return retorno;
        }
        #endregion
        #region Tipo Retencao
        /// <summary>
        /// InformarSaldo is numerically 1 and ReterContrato 2, but the converters use the opposite
        /// integer codes.
        /// </summary>
        public enum TipoAcaoRetencao
        {
            NaoDefinido = 0,
            InformarSaldo = 1,
            ReterContrato = 2
        }
        /// <summary>
        /// Code 1 gives ReterContrato and code 2 gives InformarSaldo. A direct cast from the stored
        /// integer would therefore pick the other member. Other codes give NaoDefinido.
        /// </summary>
        public static TipoAcaoRetencao ConverterTipoAcaoRetencao(Int32 pTipoAcaoRetencao)
        {
            TipoAcaoRetencao retorno = TipoAcaoRetencao.NaoDefinido;
            if (pTipoAcaoRetencao == 1) { retorno = TipoAcaoRetencao.ReterContrato; }
            else if (pTipoAcaoRetencao == 2) { retorno = TipoAcaoRetencao.InformarSaldo; }

            return retorno;
        }
        /// <summary>
        /// Mirrors the integer overload: ReterContrato writes 1 and InformarSaldo writes 2.
        /// NaoDefinido and undefined values write 0.
        /// </summary>
        public static Int32 ConverterTipoAcaoRetencao(TipoAcaoRetencao pTipoAcaoRetencao)
        {
            Int32 vRetorno = 0;
            if (pTipoAcaoRetencao == TipoAcaoRetencao.ReterContrato) { vRetorno = 1; }
            else if (pTipoAcaoRetencao == TipoAcaoRetencao.InformarSaldo) { vRetorno = 2; }

            return vRetorno;
        }
        #endregion
        #region Métodos
        /// <summary>
        /// The integer codes used by the converters equal these numeric values.
        /// </summary>
        public enum MetodosAPI
        {
            NaoDefinido = 0,
            SimularPropostaEmpregadorV2 = 1,
            IncluirProposta = 2,
            ConsultarProposta = 3
        }
        /// <summary>
        /// Codes 1 to 3 map one to one. Any other number gives NaoDefinido.
        /// </summary>
        public static MetodosAPI ConverterMetodosAPI(Int32 pMetodosAPI)
        {
            MetodosAPI retorno = MetodosAPI.NaoDefinido;
            if (pMetodosAPI == 1) { retorno = MetodosAPI.SimularPropostaEmpregadorV2; }
            else if (pMetodosAPI == 2) { retorno = MetodosAPI.IncluirProposta; }
            else if (pMetodosAPI == 3) { retorno = MetodosAPI.ConsultarProposta; }

            return retorno;
        }
        /// <summary>
        /// NaoDefinido and undefined values write 0, which reads back as NaoDefinido.
        /// </summary>
        public static Int32 ConverterMetodosAPI(MetodosAPI pMetodosAPI)
        {
            Int32 vRetorno = 0;
            if (pMetodosAPI == MetodosAPI.SimularPropostaEmpregadorV2) { vRetorno = 1; }
            else if (pMetodosAPI == MetodosAPI.IncluirProposta) { vRetorno = 2; }
            else if (pMetodosAPI == MetodosAPI.ConsultarProposta) { vRetorno = 3; }

            return vRetorno;
        }
        #endregion
        #region Processos Esteira
        /// <summary>
        /// Pipeline processes, exchanged as upper-case mnemonic strings by the converters below.
        /// NaoDefinido, the zero member, is the fallback.
        /// </summary>
        public enum ProcessoEsteira
        {
            NaoDefinido = 0,
            BPOPropostaCadastro = 1,
            BPOPropostaReprovada = 2,
            BPOClienteDadosCadastrais = 3,
            BPOPropostaAprovaAutomatico = 4,
            BPOPropostaDadosLiberacao = 5,
            BPOAguardaAprovacaoExterna = 6,
            BPOValidarAlcadaEsteira = 7,
            BPORecalculoPadrao = 8,
            BPOIntegracaoBackOffice = 9,
            BPOGeraNumeroContrato = 10,
            BPOValidaTipoFormalizacao = 11,
            BPOImpressaoDocumentos = 12
        }
        /// <summary>
        /// Exact, case-sensitive match on each mnemonic. For example, "IMPDOC" gives
        /// BPOImpressaoDocumentos, while "impdoc" or null gives NaoDefinido.
        /// </summary>
        public static ProcessoEsteira ConverterProcessoEsteira(String pProcesso)
        {
            ProcessoEsteira retorno = ProcessoEsteira.NaoDefinido;
            if (pProcesso == "PROPCAD") { retorno = ProcessoEsteira.BPOPropostaCadastro; }
            else if (pProcesso == "PROPREP") { retorno = ProcessoEsteira.BPOPropostaReprovada; }
            else if (pProcesso == "DADOSCADASTRAIS") { retorno = ProcessoEsteira.BPOClienteDadosCadastrais; }
            else if (pProcesso == "APRPROPAUT") { retorno = ProcessoEsteira.BPOPropostaAprovaAutomatico; }
            else if (pProcesso == "PROPDADOSLIB") { retorno = ProcessoEsteira.BPOPropostaDadosLiberacao; }
            else if (pProcesso == "AGUARDAAPREXT") { retorno = ProcessoEsteira.BPOAguardaAprovacaoExterna; }
            else if (pProcesso == "VALIDALCEST") { retorno = ProcessoEsteira.BPOValidarAlcadaEsteira; }
            else if (pProcesso == "RECALCPADRAO") { retorno = ProcessoEsteira.BPORecalculoPadrao; }
            else if (pProcesso == "INTEGRABACKOFFICE") { retorno = ProcessoEsteira.BPOIntegracaoBackOffice; }
            else if (pProcesso == "GERANROPER") { retorno = ProcessoEsteira.BPOGeraNumeroContrato; }
            else if (pProcesso == "VALIDATPFORMALIZ") { retorno = ProcessoEsteira.BPOValidaTipoFormalizacao; }
            else if (pProcesso == "IMPDOC") { retorno = ProcessoEsteira.BPOImpressaoDocumentos; }

            return retorno;
        }
        /// <summary>
        /// Inverse of the string overload. NaoDefinido and undefined values return an empty string,
        /// which reads back as NaoDefinido.
        /// </summary>
        public static string ConverterProcessoEsteira(ProcessoEsteira pProcesso)
        {
            string retorno = string.Empty;
            if (pProcesso == ProcessoEsteira.BPOPropostaCadastro) { retorno = "PROPCAD"; }
            else if (pProcesso == ProcessoEsteira.BPOPropostaReprovada) { retorno = "PROPREP"; }
            else if (pProcesso == ProcessoEsteira.BPOClienteDadosCadastrais) { retorno = "DADOSCADASTRAIS"; }
            else if (pProcesso == ProcessoEsteira.BPOPropostaAprovaAutomatico) { retorno = "APRPROPAUT"; }
            else if (pProcesso == ProcessoEsteira.BPOPropostaDadosLiberacao) { retorno = "PROPDADOSLIB"; }
            else if (pProcesso == ProcessoEsteira.BPOAguardaAprovacaoExterna) { retorno = "AGUARDAAPREXT"; }
            else if (pProcesso == ProcessoEsteira.BPOValidarAlcadaEsteira) { retorno = "VALIDALCEST"; }
            else if (pProcesso == ProcessoEsteira.BPORecalculoPadrao) { retorno = "RECALCPADRAO"; }
            else if (pProcesso == ProcessoEsteira.BPOIntegracaoBackOffice) { retorno = "INTEGRABACKOFFICE"; }
            else if (pProcesso == ProcessoEsteira.BPOGeraNumeroContrato) { retorno = "GERANROPER"; }
            else if (pProcesso == ProcessoEsteira.BPOValidaTipoFormalizacao) { retorno = "VALIDATPFORMALIZ"; }
            else if (pProcesso == ProcessoEsteira.BPOImpressaoDocumentos) { retorno = "IMPDOC"; }

            return retorno;
        }
        /// <summary>
        /// Display labels, each prefixed with "BPO - ". NaoDefinido returns an empty string.
        /// </summary>
        public static string ConverterDescricaoProcessoEsteira(ProcessoEsteira pProcesso)
        {
            string retorno = string.Empty;
            if (pProcesso == ProcessoEsteira.BPOPropostaCadastro) { retorno = "BPO - Cadastro de Proposta"; }
            else if (pProcesso == ProcessoEsteira.BPOPropostaReprovada) { retorno = "BPO - Reprovar Proposta"; }
            else if (pProcesso == ProcessoEsteira.BPOClienteDadosCadastrais) { retorno = "BPO - Dados Cadastrais Cliente"; }
            else if (pProcesso == ProcessoEsteira.BPOPropostaAprovaAutomatico) { retorno = "BPO - Aprova Proposta"; }
            else if (pProcesso == ProcessoEsteira.BPOPropostaDadosLiberacao) { retorno = "BPO - Dados Liberação Proposta"; }
            else if (pProcesso == ProcessoEsteira.BPOAguardaAprovacaoExterna) { retorno = "BPO - Aguarda Aprovação Externa"; }
            else if (pProcesso == ProcessoEsteira.BPOValidarAlcadaEsteira) { retorno = "BPO - Validar Alçada Esteira"; }
            else if (pProcesso == ProcessoEsteira.BPORecalculoPadrao) { retorno = "BPO - Recalculo Padrão"; }
            else if (pProcesso == ProcessoEsteira.BPOIntegracaoBackOffice) { retorno = "BPO - Integração BackOffice"; }
            else if (pProcesso == ProcessoEsteira.BPOGeraNumeroContrato) { retorno = "BPO - Gera Número Contrato"; }
            else if (pProcesso == ProcessoEsteira.BPOValidaTipoFormalizacao) { retorno = "BPO - Valida Tipo Formalização"; }
            else if (pProcesso == ProcessoEsteira.BPOImpressaoDocumentos) { retorno = "BPO - Impressão de Documentos"; }

            return retorno;
        }
        #endregion
        #region Tipo de Acao Esteira
        /// <summary>
        /// FinalizarEsteira is the zero member, so an unassigned value means FinalizarEsteira. The
        /// string converter, however, falls back to SeguirEsteira.
        /// </summary>
        public enum TipoAcaoProcessoEsteira
        {
            FinalizarEsteira = 0,
            SeguirEsteira = 1,
            PararEsteira = 2
        }
        /// <summary>
        /// "F", "A" and "P" are recognized. Any other string, including null, gives SeguirEsteira,
        /// the same result as "A".
        /// </summary>
        public static TipoAcaoProcessoEsteira ConverterTipoAcaoProcessoEsteira(String pTipo)
        {
            TiposConsig.TipoAcaoProcessoEsteira tipoAcao = TiposConsig.TipoAcaoProcessoEsteira.SeguirEsteira;
            if (pTipo == "F") { tipoAcao = TiposConsig.TipoAcaoProcessoEsteira.FinalizarEsteira; }
            else if (pTipo == "A") { tipoAcao = TiposConsig.TipoAcaoProcessoEsteira.SeguirEsteira; }
            else if (pTipo == "P") { tipoAcao = TiposConsig.TipoAcaoProcessoEsteira.PararEsteira; }
            return tipoAcao;
        }
        /// <summary>
        /// Undefined values write "A", which reads back as SeguirEsteira.
        /// </summary>
        public static string ConverterTipoAcaoProcessoEsteira(TiposConsig.TipoAcaoProcessoEsteira pTipo)
        {
            string retorno = "A";
            if (pTipo == TiposConsig.TipoAcaoProcessoEsteira.FinalizarEsteira) { retorno = "F"; }
            else if (pTipo == TiposConsig.TipoAcaoProcessoEsteira.SeguirEsteira) { retorno = "A"; }
            else if (pTipo == TiposConsig.TipoAcaoProcessoEsteira.PararEsteira) { retorno = "P"; }
            return retorno;
        }
        #endregion
        #region Tipo Produto
        /// <summary>
        /// A single member whose numeric value is 0, while its integer code in the converters is 1.
        /// </summary>
        public enum TipoProduto
        {
            FinanciamentoVeiculos = 0
        }
        /// <summary>
        /// Every input, whether 1, 0 or any other number, yields FinanciamentoVeiculos, because
        /// that is both the fallback and the only member.
        /// </summary>
        public static TipoProduto ConverterTipoProduto(Int32 pTipo)
        {
            TipoProduto vRetorno = TipoProduto.FinanciamentoVeiculos;
            if (pTipo == 1) { vRetorno = TipoProduto.FinanciamentoVeiculos; }

            return vRetorno;
        }
        /// <summary>
        /// FinanciamentoVeiculos writes 1, not its numeric value 0. Any integer cast to another
        /// value writes 0, which still reads back as FinanciamentoVeiculos.
        /// </summary>
        public static Int32 ConverterTipoProduto(TipoProduto pTipo)
        {
            Int32 vRetorno = 0;
            if (pTipo == TipoProduto.FinanciamentoVeiculos) { vRetorno = 1; }

            return vRetorno;
        }
        /// <summary>
        /// Accented display text for the single product. Undefined values return an empty string.
        /// </summary>
        public static string ConverterDescricaoTipoProduto(TipoProduto pTipo)
        {
            string vRetorno = string.Empty;
            if (pTipo == TipoProduto.FinanciamentoVeiculos) { vRetorno = "Financiamento de Veículos"; }

            return vRetorno;
        }
        #endregion
        #region Tipo de Calculo da Operação
        /// <summary>
        /// The member names are used as they stand. The integer codes in the converters equal these
        /// numeric values.
        /// </summary>
        public enum TipoCalculoOperacao
        {
            NaoDefinido = 0,
            Taxa_E_VlrSol_OU_VlrParc = 1,
            VlrSol_E_VlrParc = 2,
            VlrSol_E_Taxa = 3,
            VlrParc_E_Taxa = 4
        }
        /// <summary>
        /// Codes 1 to 4 map one to one. Anything else, including 0, gives NaoDefinido.
        /// </summary>
        public static TipoCalculoOperacao ConverterTipoCalculoOperacao(Int32 pTipo)
        {
            TipoCalculoOperacao vRetorno = TipoCalculoOperacao.NaoDefinido;
            if (pTipo == 1) { vRetorno = TipoCalculoOperacao.Taxa_E_VlrSol_OU_VlrParc; }
            else if (pTipo == 2) { vRetorno = TipoCalculoOperacao.VlrSol_E_VlrParc; }
            else if (pTipo == 3) { vRetorno = TipoCalculoOperacao.VlrSol_E_Taxa; }
            else if (pTipo == 4) { vRetorno = TipoCalculoOperacao.VlrParc_E_Taxa; }

            return vRetorno;
        }
        /// <summary>
        /// NaoDefinido and undefined values write 0, which reads back as NaoDefinido.
        /// </summary>
        public static Int32 ConverterTipoCalculoOperacao(TipoCalculoOperacao pTipo)
        {
            Int32 vRetorno = 0;
            if (pTipo == TipoCalculoOperacao.Taxa_E_VlrSol_OU_VlrParc) { vRetorno = 1; }
            else if (pTipo == TipoCalculoOperacao.VlrSol_E_VlrParc) { vRetorno = 2; }
            else if (pTipo == TipoCalculoOperacao.VlrSol_E_Taxa) { vRetorno = 3; }
            else if (pTipo == TipoCalculoOperacao.VlrParc_E_Taxa) { vRetorno = 4; }

            return vRetorno;
        }
        #endregion
        #region Tipo MovimentoHistoricoProposta
        /// <summary>
        /// Only one movement type is named. Every other code collapses to NaoDefinido.
        /// </summary>
        public enum TipoMovimentoHistoricoProposta
        {
            NaoDefinido = 0,
            RecalculoDePortabilidade = 1
        }
        /// <summary>
        /// Only code 1 is recognized. For example, 2 gives NaoDefinido.
        /// </summary>
        public static TipoMovimentoHistoricoProposta ConverterTipoMovimentoHistoricoProposta(Int32 pCodigoMovimento)
        {
            TipoMovimentoHistoricoProposta vRetorno = TipoMovimentoHistoricoProposta.NaoDefinido;
            if (pCodigoMovimento == 1) { vRetorno = TipoMovimentoHistoricoProposta.RecalculoDePortabilidade; }

            return vRetorno;
        }
        /// <summary>
        /// RecalculoDePortabilidade writes 1. Anything else writes 0.
        /// </summary>
        public static Int32 ConverterTipoMovimentoHistoricoProposta(TipoMovimentoHistoricoProposta pCodigoMovimento)
        {
            Int32 vRetorno = 0;
            if (pCodigoMovimento == TipoMovimentoHistoricoProposta.RecalculoDePortabilidade) { vRetorno = 1; }

            return vRetorno;
        }
        #endregion
        #region Tipo de Calculo da Simulação
        /// <summary>
        /// WSFuncaoSistemas is zero, but the string converter falls back to BPO, so the two
        /// defaults differ.
        /// </summary>
        public enum TipoCalculoSimulacao
        {
            WSFuncaoSistemas = 0,
            BPO = 1,
            Cartos = 2
        }
        /// <summary>
        /// "F", "B" and "C" are recognized. Null or an unknown letter gives BPO.
        /// </summary>
        public static TipoCalculoSimulacao ConverterTipoCalculoSimulacao(String pTipoCalculo)
        {
            TipoCalculoSimulacao retorno = TipoCalculoSimulacao.BPO;
            if (pTipoCalculo == "F") { retorno = TipoCalculoSimulacao.WSFuncaoSistemas; }
            else if (pTipoCalculo == "B") { retorno = TipoCalculoSimulacao.BPO; }
            else if (pTipoCalculo == "C") { retorno = TipoCalculoSimulacao.Cartos; }

            return retorno;
        }
        /// <summary>
        /// Undefined values write "F", which reads back as WSFuncaoSistemas, whereas an unknown
        /// string reads as BPO.
        /// </summary>
        public static string ConverterTipoCalculoSimulacao(TipoCalculoSimulacao pTipoCalculo)
        {
            string vRetorno = "F";
            if (pTipoCalculo == TipoCalculoSimulacao.WSFuncaoSistemas) { vRetorno = "F"; }
            else if (pTipoCalculo == TipoCalculoSimulacao.BPO) { vRetorno = "B"; }
            else if (pTipoCalculo == TipoCalculoSimulacao.Cartos) { vRetorno = "C"; }

            return vRetorno;
        }
        #endregion
        #region Tipo IOC Simulacao
        /// <summary>
        /// Isento is zero and the fallback of both converters. The integer codes 0 and 1 equal the
        /// numeric values.
        /// </summary>
        public enum TipoIOC
        {
            Isento = 0,
            Decreto2219 = 1
        }
        /// <summary>
        /// Codes 0 and 1 map one to one. Any other code gives Isento.
        /// </summary>
        public static TipoIOC ConverterTipoIOC(Int32 pTipoIOC)
        {
            TipoIOC retorno = TipoIOC.Isento;
            if (pTipoIOC == 0) { retorno = TipoIOC.Isento; }
            else if (pTipoIOC == 1) { retorno = TipoIOC.Decreto2219; }

            return retorno;
        }
        /// <summary>
        /// Undefined values write 0, which reads back as Isento.
        /// </summary>
        public static Int32 ConverterTipoIOC(TipoIOC pTipoIOC)
        {
            Int32 vRetorno = 0;
            if (pTipoIOC == TipoIOC.Isento) { vRetorno = 0; }
            else if (pTipoIOC == TipoIOC.Decreto2219) { vRetorno = 1; }

            return vRetorno;
        }
        #endregion
        #region Tipo de Cliente
        /// <summary>
        /// Has no converter in this class, so the explicit numbers are its only fixed encoding
        /// here. The member names are used as they stand.
        /// </summary>
        public enum TipoCliente
        {
            BPO = 0,
            EVVOVIK = 1,
            MAXIMA = 2,
            MASTER = 3,
            CALSATIA = 4
        }
        #endregion
        #region Tipo de Email
        /// <summary>
        /// Also has no converter here. Each member is identified only by its name and explicit
        /// number, and renumbering one changes the meaning of any stored integer.
        /// </summary>
        public enum TipoEmail
        {
            Proposta_Cadastro = 0,
            Proposta_Integracao_DUT_Cliente = 1,
            Proposta_Integracao_DUT_Loja = 2,
            Cliente_DUT_Enviado = 3,
            Promotora_DUT_Reprovado_Cliente = 4,
            Promotora_DUT_Reprovado_Loja = 5,
            Promotora_DUT_Aprovado_ClienteLoja = 6
        }
        #endregion
        #region Tipo de Veículo
        /// <summary>
        /// No zero member, so an unassigned value is an unnamed 0. The integer codes 1 to 3 equal
        /// the numeric values.
        /// </summary>
        public enum TipoVeiculo
        {
            Carro = 1,
            Moto = 2,
            Caminhao = 3
        }
        /// <summary>
        /// Codes outside 1 to 3, such as 0, give Carro, the same as code 1.
        /// </summary>
        public static TipoVeiculo ConverterTipoVeiculo(Int32 pTipoVeiculo)
        {
            TipoVeiculo retorno = TipoVeiculo.Carro;
            if (pTipoVeiculo == 1) { retorno = TipoVeiculo.Carro; }
            else if (pTipoVeiculo == 2) { retorno = TipoVeiculo.Moto; }
            else if (pTipoVeiculo == 3) { retorno = TipoVeiculo.Caminhao; }

            return retorno;
        }
        /// <summary>
        /// Undefined values, including the unnamed 0, write 0, which reads back as Carro.
        /// </summary>
        public static Int32 ConverterTipoVeiculo(TipoVeiculo pTipoVeiculo)
        {
            Int32 vRetorno = 0;
            if (pTipoVeiculo == TipoVeiculo.Carro) { vRetorno = 1; }
            else if (pTipoVeiculo == TipoVeiculo.Moto) { vRetorno = 2; }
            else if (pTipoVeiculo == TipoVeiculo.Caminhao) { vRetorno = 3; }

            return vRetorno;
        }
        #endregion
        #region Tipo de Combustivel
        /// <summary>
        /// No zero member. The converters below store these values as three-letter codes rather
        /// than numbers.
        /// </summary>
        public enum TipoCombustivel
        {
            /// <summary>
            /// 1-Gasolina,2-Álcool,3-Diesel,4-Gasool/Álcool
            /// </summary>
            Gasolina = 1,
            Alcool = 2,
            Diesel = 3,
            Flex = 4
        }
        /// <summary>
        /// "GGG", "AAA", "DDD" and "GGA" map to Gasolina, Alcool, Diesel and Flex. Null, lower case
        /// or any other string gives Gasolina.
        /// </summary>
        public static TipoCombustivel ConverterTipoCombustivel(String pTipoCombustivel)
        {
            TipoCombustivel retorno = TipoCombustivel.Gasolina;
            if (pTipoCombustivel == "GGG") { retorno = TipoCombustivel.Gasolina; }
            else if (pTipoCombustivel == "AAA") { retorno = TipoCombustivel.Alcool; }
            else if (pTipoCombustivel == "DDD") { retorno = TipoCombustivel.Diesel; }
            else if (pTipoCombustivel == "GGA") { retorno = TipoCombustivel.Flex; }

            return retorno;
        }
        /// <summary>
        /// Undefined values write "GGG", which reads back as Gasolina.
        /// </summary>
        public static string ConverterTipoCombustivel(TipoCombustivel pTipoCombustivel)
        {
            string retorno = "GGG";
            if (pTipoCombustivel == TipoCombustivel.Gasolina) { retorno = "GGG"; }
            else if (pTipoCombustivel == TipoCombustivel.Alcool) { retorno = "AAA"; }
            else if (pTipoCombustivel == TipoCombustivel.Diesel) { retorno = "DDD"; }
            else if (pTipoCombustivel == TipoCombustivel.Flex) { retorno = "GGA"; }

            return retorno;
        }
        #endregion
    }
}
