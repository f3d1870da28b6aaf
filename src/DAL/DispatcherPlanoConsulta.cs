using System;
using System.Data;


using TELVOVIO.Dados;
using TELVOVIO.ObdeTra.DML;
using TELVOVIO.ObdeTra.BLL;
using TELVOVIO.Util;
using TELVOVIO.BPOBack.DML;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Data access for credit-bureau query plans: the plans, their details by sequence, the
    /// promoters linked to them, validation and balance.
    /// </summary>
    internal class DispatcherPlanoConsulta : DispatcherBaseJD
    {
        #region Códigos das Procedures

        private const string PROC_PLANOCONSULTA_LISTA = "JD_SP_PLANOCONSULTA_LISTA";
        private const string PROC_PLANOCONSULTA_DETALHES_CONSULTA = "JD_SP_PLANOCONSULTA_DETALHES_CONSULTA";

        private const string PROC_PLANOCONSULTA_INCLUIR = "JD_SP_PLANOCONSULTA_INCLUIR";
        private const string PROC_PLANOCONSULTA_ALTERAR = "JD_SP_PLANOCONSULTA_ALTERAR";
        private const string PROC_PLANOCONSULTA_DETALHE_INCLUIR = "JD_SP_PLANOCONSULTA_DETALHES_INCLUIR";
        private const string PROC_PLANOCONSULTA_DETALHE_EXCLUIR = "JD_SP_PLANOCONSULTA_DETALHES_EXCLUIR";
        private const string PROC_PLANOCONSULTA_PROMOTORA_ALTERAR = "JD_SP_PLANOCONSULTA_PROMOTORA_ALTERAR";
        private const string PROC_PLANOCONSULTA_PROMOTORA_EXCLUIR = "JD_SP_PLANOCONSULTA_PROMOTORA_EXCLUIR";
        private const string PROC_PLANOCONSULTA_PROMOTORA_LISTA = "JD_SP_PLANOCONSULTA_PROMOTORA_LISTA";

        private const string PROC_PLANOCONSULTA_VALIDAR = "JD_SP_PLANOCONSULTA_VALIDAR";
        private const string PROC_PLANOCONSULTA_SALDO = "JD_SP_PLANOCONSULTA_SALDO";

        #endregion // Códigos das Procedures

        /// <summary>
        /// Chama a PROC_PLANOCONSULTA_INCLUIR: Incluir PlanoConsulta.
        /// </summary>
        /// <param name="pNomePlano">Nome do Plano</param>
        /// <param name="pTipoPlano">Tipo do Plano</param>
        /// <returns>Código do Plano</returns>
        public int IncluirPlanoConsulta(string pNomePlano, string pTipoPlano)
        {
            // The final 0 is the output slot where the procedure returns the new plan code.
            Object[] lParametros = {
                pNomePlano,
                pTipoPlano,
                0
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PLANOCONSULTA_INCLUIR, ref lParametros);

            return (Convert.ToInt32(lParametros[lParametros.Length - 1]));
        }

        /// <summary>
        /// Chama a PROC_PLANOCONSULTA_ALTERAR: Alterar PlanoConsulta.
        /// </summary>
        /// <param name="pCodigoPlano">Código do Plano</param>
        /// <param name="pNomePlano">Nome do Plano</param>
        /// <param name="pTipoPlano">Tipo do Plano</param>
        /// <param name="pControleVersao">Controle de Versão do Registro</param>
        /// <returns>Código do Plano. Se retorna algo diferente do codigo enviado, o Registro foi modificado durante a alteração.</returns>
        public int AlterarPlanoConsulta(int pCodigoPlano, string pNomePlano, string pTipoPlano, int pControleVersao)
        {
            // pControleVersao enables an optimistic check. If the returned code differs from
            // pCodigoPlano, the record changed concurrently and the update must be treated as not
            // applied.
            Object[] lParametros = {
                pCodigoPlano,
                pNomePlano,
                pTipoPlano,
                pControleVersao,
                0
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PLANOCONSULTA_ALTERAR, ref lParametros);

            return (Convert.ToInt32(lParametros[lParametros.Length - 1]));
        }

        /// <summary>
        /// Chama a PROC_PLANOCONSULTA_DETALHE_INCLUIR: Incluir PlanoConsulta Detalhes.
        /// </summary>
        /// <param name="pCodigoPlano">Código do Plano</param>
        /// <param name="pNrSeq">Sequencial do Plano</param>
        /// <param name="pTipoFonte">Tipo da Empresa que será realizada a consulta.</param>
        /// <param name="pMetodo">Metodo da Consulta.</param>
        /// <param name="pQtd">Quantidade normal.</param>
        /// <param name="pQtdAdic">Quantidade Adicional.</param>
        /// <param name="pValorUnitario">Valor unitário.</param>
        public void IncluirDetalhePlanoConsulta(int pCodigoPlano, int pNrSeq, TiposBack.TipoConsultaFonte pTipoFonte, TiposBack.MetodoConsultaFonte pMetodo, int pQtd, int pQtdAdic, double pValorUnitario)
        {
            // The source and method enums are converted to the procedure's codes before being
            // sent. Reading converts them back from int.
            Object[] lParametros = {
                pCodigoPlano,
                pNrSeq,
                TiposBack.ConverterTipoConsultaFonte(pTipoFonte),
                TiposBack.ConverterMetodoConsultaFonte(pMetodo),
                pQtd,
                pQtdAdic,
                pValorUnitario
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PLANOCONSULTA_DETALHE_INCLUIR, ref lParametros);
        }

        /// <summary>
        /// Chama a PROC_PLANOCONSULTA_DETALHE_EXCLUIR: Excluir PlanoConsulta Detalhes.
        /// </summary>
        /// <param name="pCodigoPlano">Código do Plano</param>
        /// <param name="pNrSeq">Sequencial do Plano</param>
        public void ExcluirDetalhePlanoConsulta(int pCodigoPlano, int pNrSeq)
        {
            Object[] lParametros = {
                pCodigoPlano,
                pNrSeq
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PLANOCONSULTA_DETALHE_EXCLUIR, ref lParametros);
        }

        /// <summary>
        /// Chama a PROC_PLANOCONSULTA_PROMOTORA_ALTERAR: Alterar uma Promotora no PlanoConsulta.
        /// </summary>
        /// <param name="pCodigoPromotora">Código da Promotora</param>
        /// <param name="pCodigoPlano">Código do Plano</param>
        public void AlterarPlanoNaPromotora(int pCodigoPromotora, int pCodigoPlano)
        {
            // The trailing comma does not add a parameter. Only promoter and plan are sent.
            Object[] lParametros = {
                pCodigoPromotora,
                pCodigoPlano,
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PLANOCONSULTA_PROMOTORA_ALTERAR, ref lParametros);
        }

        /// <summary>
        /// Chama a PROC_PLANOCONSULTA_PROMOTORA_EXCLUIR: Excluir uma Promotora no PlanoConsulta.
        /// </summary>
        /// <param name="pCodigoPromotora">Código da Promotora</param>
        /// <param name="pCodigoPlano">Código do Plano</param>
        public void ExcluirPlanoNaPromotora(int pCodigoPromotora, int pCodigoPlano)
        {
            Object[] lParametros = {
                pCodigoPromotora,
                pCodigoPlano,
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PLANOCONSULTA_PROMOTORA_EXCLUIR, ref lParametros);
        }

        /// <summary>
        /// Chama a PROC_PLANOCONSULTA_LISTA: Consultar Lista de Planos.
        /// </summary>
        /// <param name="pCodigoPlano">Código do Plano</param>
        /// <param name="pSequencial">Sequêncial do Plano</param>
        /// <returns>Objeto Planos de Consulta.</returns>
        public PlanosConsulta ConsultarListaDePlanos(int pCodigoPlano, int pSequencial)
        {
            Object[] lParametros = {
                pCodigoPlano,
                pSequencial
            };

            DataSet lRegistros = AcessoTabelasJD.ObterRegistros(PROC_PLANOCONSULTA_LISTA, ref lParametros);
            PlanosConsulta lRetorno = new PlanosConsulta();

            // Tables[0] is indexed without a check, so the procedure must always return a result
            // set. No rows gives an empty list.
            foreach (DataRow lRow in lRegistros.Tables[0].Rows)
            {
                lRetorno.Add(new PlanoConsulta()
                {
                    CodigoPlano = Convert.ToInt32(lRow["PCCODPLANO"]),
                    Sequencial = Convert.ToInt32(lRow["PCNRSEQ"]),
                    NomePlano = Convert.ToString(lRow["PCNOMEPLANO"]),
                    TipoPlano = Convert.ToString(lRow["PCTPPLANO"]),
                    DataCadastro = Convert.ToDateTime(lRow["PCDTCAD"])
                });
            }

            return (lRetorno);
        }

        /// <summary>
        /// Chama a PROC_PLANOCONSULTA_DETALHES_CONSULTA: Consultar Detalhes do Plano.
        /// </summary>
        /// <param name="pCodigoPlano">Código do Plano</param>
        /// <param name="pSequencial">Sequêncial do Plano</param>
        /// <returns>Objeto Planos de Consulta.</returns>
        public PlanosConsultaDetalhes ConsultarDetalhesPlano(int pCodigoPlano, int pSequencial)
        {
            Object[] lParametros = {
                pCodigoPlano,
                pSequencial
            };

            DataSet lRegistros = AcessoTabelasJD.ObterRegistros(PROC_PLANOCONSULTA_DETALHES_CONSULTA, ref lParametros);
            PlanosConsultaDetalhes lRetorno = new PlanosConsultaDetalhes();

            // DBNull in any numeric column makes Convert throw. The procedure must fill every
            // detail column.
            foreach (DataRow lRow in lRegistros.Tables[0].Rows)
            {
                lRetorno.Add(new PlanoConsultaDetalhes()
                {
                    CodigoPlano = Convert.ToInt32(lRow["PDCODPLANO"]),
                    Sequencial = Convert.ToInt32(lRow["PDNRSEQ"]),
                    EmpresaConsulta = TiposBack.ConverterTipoConsultaFonte(Convert.ToInt32(lRow["PDCODFONTE"])),
                    Metodo = TiposBack.ConverterMetodoConsultaFonte(Convert.ToInt32(lRow["PDMETODO"])),
                    QuantidadeMes = Convert.ToInt32(lRow["PDQTD"]),
                    QuantidadeAdic = Convert.ToInt32(lRow["PDQTDADIC"]),
                    ValorUnitario = Convert.ToDouble(lRow["PDVLRUNIT"])
                });
            }

            return (lRetorno);
        }

        /// <summary>
        /// Chama a PROC_PLANOCONSULTA_PROMOTORA_LISTA: Lista as Promotoras que estão no Plano.
        /// </summary>
        /// <param name="pCodigoPlano">Código do Plano</param>
        /// <returns>Objeto Promotoras com as Promotoras do Plano de Consulta</returns>
        public Promotoras ConsultarPromotorasPlano(int pCodigoPlano)
        {
            Object[] lParametros = {
                pCodigoPlano
            };

            DataSet lRegistros = AcessoTabelasJD.ObterRegistros(PROC_PLANOCONSULTA_PROMOTORA_LISTA, ref lParametros);
            Promotoras lRetorno = new Promotoras();

            foreach (DataRow lRow in lRegistros.Tables[0].Rows)
            {
                lRetorno.Add(new Promotora()
                {
                    Codigo = Caracter.StrZ(Convert.ToString(lRow["PRCODPROM"]), 6),
                    NomePromotora = Convert.ToString(lRow["PRNOMEPROM"]),
                    CodigoPlano = Convert.ToInt32(lRow["PRCODPLANO"])
                });
            }

            return (lRetorno);
        }

        /// <summary>
        /// Chama a PROC_PLANOCONSULTA_VALIDAR: Retorna o proximo plano de consulta.
        /// </summary>
        /// <param name="pCodigoPromotora">Código da Promotora</param>
        /// <param name="pCodigoLoja">Código da Loja</param>
        /// <param name="pTipoFonte">Tipo da Empresa que será realizada a consulta.</param>
        /// <param name="pMetodo">Metodo da Consulta.</param>
        /// <returns>Retorna o Objeto Plano de Consulta do próximo Detalhe para consulta.</returns>
        public PlanoConsulta ValidarPlano(int pCodigoPromotora, int pCodigoLoja, TiposBack.TipoConsultaFonte pTipoFonte, TiposBack.MetodoConsultaFonte pMetodo)
        {
            // The last three slots are outputs: plan code, sequence and validity. They are read
            // back by their position from the end, so adding a parameter after them breaks the
            // read.
            Object[] lParametros = {
                pCodigoPromotora,
                pCodigoLoja,
                TiposBack.ConverterTipoConsultaFonte(pTipoFonte),
                TiposBack.ConverterMetodoConsultaFonte(pMetodo),
                0,
                0,
                string.Empty,
            };

            // The procedure's return code drives the result: 1 means no plan, 2 means the limit
            // has been reached. Any other value is treated as success.
            int liRetorno = AcessoTabelasJD.ExecutarRequisicao(PROC_PLANOCONSULTA_VALIDAR, ref lParametros);

            if (liRetorno == 1)
                throw new Exception("Plano de Consulta não cadastrado. Favor contatar o administrador do sistema.");

            // The limit check comes after the missing-plan check, so a promoter without a plan
            // always gets the first message.
            if (liRetorno == 2)
                throw new Exception("O limite de consultas foi atingido. Favor contatar o administrador do sistema para liberação de novas consultas.");

            // On success this is built only from the output slots. The name, type and dates stay
            // at their defaults.
            return (new PlanoConsulta()
            {
                CodigoPlano = Convert.ToInt32(lParametros[lParametros.Length - 3]),
                Sequencial = Convert.ToInt32(lParametros[lParametros.Length - 2]),
                ValidadePlano = Convert.ToString(lParametros[lParametros.Length - 1])
            }
                );
        }

        /// <summary>
        /// Chama a PROC_PLANOCONSULTA_SALDO: Consulta o saldo diario de um plano para uma promotora.
        /// </summary>
        /// <param name="pCodigoPromotora">Código da Promotora</param>
        /// <returns>Objeto PlanosConsultaDetalhes com os Detalhes do Saldo do Plano de Consulta</returns>
        public PlanosConsultaDetalhes ConsultarSaldoPlano(int pCodigoPromotora)
        {
            Object[] lParametros = {
                pCodigoPromotora
            };

            // Returns one row per plan detail, with the consumed monthly and additional quantities
            // alongside the limits. Remaining balance is QuantidadeMes minus
            // QuantidadeConsumidaMes; for example, 100 minus 37 leaves 63.
            DataSet lRegistros = AcessoTabelasJD.ObterRegistros(PROC_PLANOCONSULTA_SALDO, ref lParametros);
            PlanosConsultaDetalhes lRetorno = new PlanosConsultaDetalhes();

            foreach (DataRow lRow in lRegistros.Tables[0].Rows)
            {
                lRetorno.Add(new PlanoConsultaDetalhes()
                {
                    CodigoPlano = Convert.ToInt32(lRow["PDCODPLANO"]),
                    Sequencial = Convert.ToInt32(lRow["PDNRSEQ"]),
                    EmpresaConsulta = TiposBack.ConverterTipoConsultaFonte(Convert.ToInt32(lRow["PDCODFONTE"])),
                    Metodo = TiposBack.ConverterMetodoConsultaFonte(Convert.ToInt32(lRow["PDMETODO"])),
                    QuantidadeMes = Convert.ToInt32(lRow["PDQTD"]),
                    QuantidadeAdic = Convert.ToInt32(lRow["PDQTDADIC"]),
                    ValorUnitario = Convert.ToDouble(lRow["PDVLRUNIT"]),
                    QuantidadeConsumidaMes = Convert.ToInt32(lRow["QTDMES"]),
                    QuantidadeConsumidaAdic = Convert.ToInt32(lRow["QTDADIC"]),
                });
            }

            return (lRetorno);
        }
    }
}
