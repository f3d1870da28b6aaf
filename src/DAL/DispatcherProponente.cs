/*
 * Inserts and reads proponents, stored as Cliente objects, together with their phones through
 * stored procedures. IncluirProponente first inserts the proponent and reads its generated code
 * from the last slot of the ref array. It then inserts each phone under that code, so the phone
 * calls depend on the first call succeeding. ConsultarProponente_Codigo works the other way: it
 * reads the proponent row and, only if one exists, queries the phones and hands both to
 * PreencherDataSetProponente.
 */
using System;
using System.Data;
using TELVOVIO.BPOBack.DAL;
using TELVOVIO.ObdeTra.DML;
using TELVOVIO.Dados;
using TELVOVIO.Util;

namespace TELVOVIO.ObdeTra.DAL
{
    class DispatcherProponente: DispatcherBaseJD
    {
        //Rotinas utilizando StoreProcedures
        private const string PROC_PROPONENTE_INCLUIR              = "JD_SP_PROPONENTE_INCLUIR";
        private const string PROC_PROPONENTE_TELEFONE_INCLUIR     = "JD_SP_PROPONENTE_TELEFONEINCLUIR";
        private const string PROC_PROPONENTE_TELEFONE_EXCLUIR     = "JD_SP_PROPONENTE_TELEFONEEXCLUIR";

        private const string PROC_PROPONENTE_TELEFONE_CONSULTAR_CODIGO  = "JD_SP_PROPONENTE_TELEFONECONSULTA_CODIGO";
        private const string PROC_PROPONENTE_CONSULTAR_CODIGO           = "JD_SP_PROPONENTECONSULTA_CODIGO";


        /// <summary>
        /// Método que realiza a chamada da StoreProcedure que inclui um novo proponente. Retorna o código do 
        /// proponente incluido na base de dados
        /// </summary>
        /// <returns>Proponente (Codigo)</returns>
        public int IncluirProponente(Cliente pCli)
        {
            // outCodigo is boxed into the last slot as 0. The array holds its own copy, so the
            // variable changes only through the read after the call.
            int outCodigo = 0;
            object[] lstParams = new object[]{
                pCli.CodigoCliente,
                pCli.DadosCliente.NomeCliente,
                pCli.DadosCliente.CPF,
                pCli.DadosCliente.DataNascimento,
                pCli.DadosCliente.DadosEmpresa.NumeroBeneficio,
                pCli.DadosCliente.Email,
                pCli.DadosCliente.DadosCadastro.UsuarioInclusao,
                outCodigo
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPONENTE_INCLUIR, ref lstParams);

            outCodigo = Convert.ToInt32(lstParams[lstParams.Length - 1]);
            
            // A null phone collection skips all phone inserts, and an empty one inserts nothing
            // through the loop.
            if(pCli.DadosCliente.Telefones != null)
            {
                foreach(Telefone tel in pCli.DadosCliente.Telefones)
                {
                    // A fresh array is built for each phone, led by the proponent code just
                    // obtained. Phone and operator types go through TiposConsig converters,
                    // mirrored when reading.
                    lstParams = new object[]{
                        outCodigo,
                        TiposConsig.ConverterTipoTelefone(tel.TipoTelefone),
                        tel.DDD,
                        tel.NumeroTelefone,
                        TiposConsig.ConverterTipoOperadora(tel.Operadora)               
                    };

                    AcessoTabelasJD.ExecutarRequisicao(PROC_PROPONENTE_TELEFONE_INCLUIR, ref lstParams);
                }
            }
            
            return outCodigo;
        }

        /// <summary>
        /// Método responsável acessar o banco de dados e retornar o registro correspondente ao proponente desejado
        /// </summary>
        /// <param name="pCodigoProponente"></param>
        /// <returns>Cliente</returns>
        public Cliente ConsultarProponente_Codigo(int pCodigoProponente)
        {
            Cliente cli = null;
            object[] lstParams = new object[]{
                                   pCodigoProponente
            };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROPONENTE_CONSULTAR_CODIGO, ref lstParams);

            // The phone query runs only when the proponent row exists; otherwise the method
            // returns null without it.
            if (ds.Tables[0].Rows.Count > 0)
            {
                lstParams = new object[]{
                    pCodigoProponente
                };

                DataSet dsTel = AcessoTabelasJD.ObterRegistros(PROC_PROPONENTE_TELEFONE_CONSULTAR_CODIGO, ref lstParams);

                cli = PreencherDataSetProponente(ds.Tables[0].Rows[0], dsTel);
            }

            return cli;
        }

        //-----------------------------------------------------------------------------------------------------------------
        // CONFIGURA OBJETO Cliente
        //-----------------------------------------------------------------------------------------------------------------
        private Cliente PreencherDataSetProponente(DataRow pDrCli, DataSet pDsFone)
        {
            Cliente cli = new Cliente();

            // Integer and date columns must not be DBNull, as Convert throws InvalidCastException
            // on it.
            cli.CodigoProponente                    = Convert.ToInt32(pDrCli["PCCODPROP"]);
            cli.CodigoCliente                       = Convert.ToInt32(pDrCli["PCCODCLI"]);
            cli.DadosCliente.NomeCliente            = Convert.ToString(pDrCli["PCNOMECLI"]);
            // The person type is fixed to Fisica; no column is read for it.
            cli.DadosCliente.TipoPessoa             = TiposConsig.TipoPessoa.Fisica;
            cli.DadosCliente.CPF                    = Convert.ToString(pDrCli["PCCPF"]);
            cli.DadosCliente.DataNascimento         = Convert.ToDateTime(pDrCli["PCDTNASC"]);
            cli.DadosCliente.DadosEmpresa.NumeroBeneficio = Convert.ToString(pDrCli["PCNRBENEF"]);
            cli.DadosCliente.Email                  = Convert.ToString(pDrCli["PCEMAIL"]);
            cli.DadosCliente.DadosCadastro.DataDeCadastro = Convert.ToDateTime(pDrCli["PCDTCAD"]);
            cli.DadosCliente.DadosCadastro.UsuarioInclusao = Convert.ToString(pDrCli["PCUSUCAD"]);

            // Phones are appended to the Telefones collection that Cliente already holds. A null
            // or empty phone DataSet leaves that collection as it was.
            if (pDsFone != null && pDsFone.Tables.Count > 0 && pDsFone.Tables[0].Rows.Count > 0)
            {
                Telefone fone;
                foreach(DataRow dr in pDsFone.Tables[0].Rows)
                {
                    fone = new Telefone();

                    fone.TipoTelefone   = TiposConsig.ConverterTipoTelefone(Convert.ToInt32(dr["PTTPTEL"]));
                    fone.DDD            = Convert.ToString(dr["PTDDD"]);
                    fone.NumeroTelefone = Convert.ToString(dr["PTFONE"]);
                    fone.Operadora      = TiposConsig.ConverterTipoOperadora(Convert.ToInt32(dr["PTOPERADORA"]));

                    cli.DadosCliente.Telefones.Add(fone);
                } 
            }

            return cli;
        }
    }
}
