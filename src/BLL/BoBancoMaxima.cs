/*
 * Thin business-layer facade over DispatcherBancoMaxima. Each method creates a new dispatcher,
 * passes its arguments through unchanged and returns whatever the dispatcher gives back, with no
 * validation and no state kept between calls. Tokens, request and response logs, proposals, the
 * GED checklist, bank data and CPF refinancing lookups all take this same path. Because nothing is
 * cached here, any order between calls, such as storing a token before reading it, is left to the
 * caller and the data layer.
 */
using System;
using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.BLL
{
    public class BoBancoMaxima
    {
        public void IncluirToken(string pToken, DateTime pDataValidade)
        {
            // A new dispatcher is built on every call, so no dispatcher instance is shared between
            // two calls of this class.
            DAL.DispatcherBancoMaxima dspBancoMaxima = new ObdeTra.DAL.DispatcherBancoMaxima();
            dspBancoMaxima.IncluirToken(pToken, pDataValidade);
        }

        public DML.MaximaToken ConsultarToken()
        {
            DAL.DispatcherBancoMaxima dspBancoMaxima = new ObdeTra.DAL.DispatcherBancoMaxima();
            return dspBancoMaxima.ConsultarToken();
        }

        /// <summary>
        /// This is the only insert here that returns a value, the Int32 produced by the dispatcher.
        /// IncluirRetornoBancoMaxima later takes an int pIdRequisicao together with the same
        /// proposal number.
        /// </summary>
        public Int32 IncluirRequisicaoBancoMaxima(int pNumeroProposta, string pLoginUsuario, TELVOVIO.ObdeTra.DML.TiposConsig.MetodosAPI pMetodoAPI, string pXML)
        {
            DAL.DispatcherBancoMaxima dspBancoMaxima = new ObdeTra.DAL.DispatcherBancoMaxima();
            return dspBancoMaxima.IncluirRequisicaoBancoMaxima(pNumeroProposta, pLoginUsuario, pMetodoAPI, pXML);
        }

        public void IncluirRetornoBancoMaxima(int pNumeroProposta, int pIdRequisicao, string pXML)
        {
            DAL.DispatcherBancoMaxima dspBancoMaxima = new ObdeTra.DAL.DispatcherBancoMaxima();
            dspBancoMaxima.IncluirRetornoBancoMaxima(pNumeroProposta, pIdRequisicao, pXML);
        }

        public void IncluirPropostaBancoMaxima(int pNumeroProposta, string pNumeroPropostaMaxima, string pNumeroContratoMaxima, string pLoginUsuario, TELVOVIO.ObdeTra.DML.TiposConsig.TipoSituacaoProposta pSituacaoProposta)
        {
            DAL.DispatcherBancoMaxima dspBancoMaxima = new ObdeTra.DAL.DispatcherBancoMaxima();
            dspBancoMaxima.IncluirPropostaBancoMaxima(pNumeroProposta, pNumeroPropostaMaxima, pNumeroContratoMaxima, pLoginUsuario, pSituacaoProposta);
        }

        public MaximaProposta ConsultarPropostaBancoMaxima(int pNumeroProposta)
        {
            DAL.DispatcherBancoMaxima dspBancoMaxima = new ObdeTra.DAL.DispatcherBancoMaxima();
            return dspBancoMaxima.ConsultarPropostaBancoMaxima(pNumeroProposta);
        }

        public MaximaGEDLista ConsultarCheckListGEDMaxima(TiposConsig.TipoProposta pTipoProposta)
        {
            DAL.DispatcherBancoMaxima dspBancoMaxima = new ObdeTra.DAL.DispatcherBancoMaxima();
            return dspBancoMaxima.ConsultarCheckListGEDMaxima(pTipoProposta);
        }

        public MaximaBanco ConsultaDadosBanco(int pNumeroBanco)
        {
            DAL.DispatcherBancoMaxima dspBancoMaxima = new ObdeTra.DAL.DispatcherBancoMaxima();
            return dspBancoMaxima.ConsultaDadosBanco(pNumeroBanco);
        }

        /// <summary>
        /// IncluirBanco and AlterarBanco take the same fourteen arguments in the same order. Flags
        /// such as pAtivo and pBancoDigital are strings rather than bools and are forwarded as
        /// given, so the data layer decides their format.
        /// </summary>
        public void IncluirBanco(int pNumeroBanco, string pNomeBanco, string pCNPJ, TELVOVIO.ObdeTra.DML.TiposConsig.TipoConta pTipoConta, string pBanco, string pAgencia, string pAgenciaDV, string pConta, string pContaDV, string pCodigoOperacao, string pAtivo, string pPermiteTransfer, string pPermitePortabilidade, string pBancoDigital)
        {
            DAL.DispatcherBancoMaxima dspBancoMaxima = new ObdeTra.DAL.DispatcherBancoMaxima();
            dspBancoMaxima.IncluirBanco(pNumeroBanco, pNomeBanco, pCNPJ, pTipoConta, pBanco, pAgencia, pAgenciaDV, pConta, pContaDV, pCodigoOperacao, pAtivo, pPermiteTransfer, pPermitePortabilidade, pBancoDigital);
        }

        public void AlterarBanco(int pNumeroBanco, string pNomeBanco, string pCNPJ, TELVOVIO.ObdeTra.DML.TiposConsig.TipoConta pTipoConta, string pBanco, string pAgencia, string pAgenciaDV, string pConta, string pContaDV, string pCodigoOperacao, string pAtivo, string pPermiteTransfer, string pPermitePortabilidade, string pBancoDigital)
        {
            DAL.DispatcherBancoMaxima dspBancoMaxima = new ObdeTra.DAL.DispatcherBancoMaxima();
            dspBancoMaxima.AlterarBanco(pNumeroBanco, pNomeBanco, pCNPJ, pTipoConta, pBanco, pAgencia, pAgenciaDV, pConta, pContaDV, pCodigoOperacao, pAtivo, pPermiteTransfer, pPermitePortabilidade, pBancoDigital);
        }

        /// <summary>
        /// The CPF string is forwarded untouched, with no punctuation stripping or length check at
        /// this level.
        /// </summary>
        public MaximaCPFRefin ConsultarCPFRefin(string pCPF)
        {
            DAL.DispatcherBancoMaxima dspBancoMaxima = new ObdeTra.DAL.DispatcherBancoMaxima();
            return dspBancoMaxima.ConsultarCPFRefin(pCPF);
        }


    }
}
