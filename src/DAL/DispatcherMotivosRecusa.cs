using System;
using System.Data;
using TELVOVIO.ObdeTra.DML;
using TELVOVIO.Util;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Classe que representa o Acesso às Tabelas de Motivos de Recusa.
    /// </summary>
    internal class DispatcherMotivosRecusa : DispatcherBaseJD
    {
        /// <summary>
        /// Each constant must match the procedure name in the database exactly.
        /// </summary>
        private const string PROC_MOTIVOS_RECUSA_CONSULTAR = "JD_SP_MOTIVOS_RECUSA_CONSULTAR";
        private const string PROC_MOTIVOS_RECUSA_STATUS = "JD_SP_MOTIVOS_RECUSA_STATUS";
        private const string PROC_MOTIVOS_RECUSA_INCLUIR = "JD_SP_MOTIVOS_RECUSA_INCLUIR";
        private const string PROC_MOTIVOS_RECUSA_ALTERAR = "JD_SP_MOTIVOS_RECUSA_ALTERAR";

        /// <summary>
        /// Obtém o registro da tabela de Motivos de Recusa
        /// </summary>
        public MotivosRecusa ObterMotivosRecusa(TiposConsig.TipoMotivo pTipoMotivo, TiposConsig.TipoSituacao pTipoSituacao)
        {
            // Seta os parametros
            var aParam = new object[] { TiposConsig.ConverterTipoMotivo(pTipoMotivo), TiposConsig.ConverterTipoSituacao(pTipoSituacao) };
            // Obtém os dados
            var dsPesquisa = AcessoTabelasJD.ObterRegistros(PROC_MOTIVOS_RECUSA_CONSULTAR, ref aParam);
            // The result is always a collection, empty when nothing is found, and never null.
            // Unlike the Loja and Matriz queries, a null DataSet is also tolerated here. Ativo is
            // true only when MRATIVO is exactly "S".
            var lRet = new MotivosRecusa();
            // Caso tenha dados
            if (dsPesquisa != null && dsPesquisa.Tables.Count > 0)
            {
                // Percora os registros
                foreach (DataRow drMotivo in dsPesquisa.Tables[0].Rows)
                {
                    // Carega os objetos
                    lRet.Add(new MotivoRecusa
                    {
                        CodigoMotivo = Convert.ToInt32(drMotivo["MRCODMOTI"]),
                        DescricaoMotivo = Convert.ToString(drMotivo["MRDESCRICAO"]),
                        TipoMotivo = TiposConsig.ConverterTipoMotivo(Convert.ToString(drMotivo["MRTPMOTI"])),
                        Ativo = Convert.ToString(drMotivo["MRATIVO"]) == "S"
                    });
                }
            }
            // Retorna a lista
            return lRet;
        }

        /// <summary>
        /// Inclui um novo registro na tabela de motivos de recusa
        /// </summary>
        public void IncluirMotivo(TiposConsig.TipoMotivo pTipoMotivo, string pDescricao)
        {
            // Seta os parametros
            var aParam = new object[] { TiposConsig.ConverterTipoMotivo(pTipoMotivo), pDescricao };
            // Executa a instrução
            AcessoTabelasJD.ExecutarRequisicao(PROC_MOTIVOS_RECUSA_INCLUIR, ref aParam);
        }

        /// <summary>
        /// Altera um registro na tabela de motivos de recusa
        /// </summary>
        public void AlterarMotivo(int pCodigoMotivo, string pDescricao)
        {
            // Seta os parametros
            var aParam = new object[] { pCodigoMotivo, pDescricao };
            // Executa a instrução
            AcessoTabelasJD.ExecutarRequisicao(PROC_MOTIVOS_RECUSA_ALTERAR, ref aParam);
        }

        /// <summary>
        /// Altera status de um registro pela tabela de motivos de recusa
        /// </summary>
        public void AlterarStatus(int pCodigoMotivo, TiposConsig.TipoSituacao pStatus)
        {
            // Seta os parametros
            var aParam = new object[] { pCodigoMotivo, TiposConsig.ConverterTipoSituacao(pStatus) };
            // Executa a instrução
            AcessoTabelasJD.ExecutarRequisicao(PROC_MOTIVOS_RECUSA_STATUS, ref aParam);
        }
    }
}
