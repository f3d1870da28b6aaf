/*
 * Records one note on a proposal: proposal number, sequence, text, time, the author's code and
 * login, and whether the note is internal. Nothing here derives or checks any of these values.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    public class PropostaObservacao
    {
        //Campos
        private int _numeroProposta;
        /// <summary>
        /// Sequencial is stored as given, and this class does not number notes itself.
        /// </summary>
        private int _sequencial;
        private string _observacao;
        private DateTime _dataObservacao;
        /// <summary>
        /// CodigoUsuario is an int here, while Proposta.CodigoUsuario is a string, so copying one
        /// to the other needs a conversion.
        /// </summary>
        private int _codigoUsuario;
        private string _loginUsuario;
        private bool _observacaoInterna;

        //Propriedades
        public int NumeroProposta
        {
            get { return this._numeroProposta; }
            set { this._numeroProposta = value; }
        }
        public int Sequencial
        {
            get { return this._sequencial; }
            set { this._sequencial = value; }
        }
        public string Observacao
        {
            get { return this._observacao; }
            set { this._observacao = value; }
        }
        public DateTime DataObservacao
        {
            get { return this._dataObservacao; }
            set { this._dataObservacao = value; }
        }
        public int CodigoUsuario
        {
            get { return this._codigoUsuario; }
            set { this._codigoUsuario = value; }
        }
        public string LoginUsuario
        {
            get { return this._loginUsuario; }
            set { this._loginUsuario = value; }
        }
        public bool ObservacaoInterna
        {
            get { return this._observacaoInterna; }
            set { this._observacaoInterna = value; }
        }
    }
}
