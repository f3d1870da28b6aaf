/*
 * Records one status entry for a proposal: status, date, user, refusal reason, activity, phase and
 * pipeline action. MotivoRecusa is created along with the object, so reading it returns an
 * instance unless a caller assigns null.
 */
using System;

using TELVOVIO.Dados;
using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.DML
{
    public class PropostaSituacao
    {
        //Campos
        private int _numeroProposta;
        /// <summary>
        /// Sequencial orders entries only as far as callers set it, because the class assigns
        /// nothing.
        /// </summary>
        private int _sequencial;
        private TiposConsig.TipoSituacaoProposta _situacaoProposta;
        private DateTime _dataSituacao;
        private int _codigoUsuario;
        private string _loginUsuario;
        /// <summary>
        /// Created eagerly at construction, unlike the lazy getters in Proposta. The setter stores
        /// null as given, and the getter then returns null.
        /// </summary>
        private MotivoRecusa _motivoRecusa = new MotivoRecusa();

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
        public TiposConsig.TipoSituacaoProposta SituacaoProposta
        {
            get { return this._situacaoProposta; }
            set { this._situacaoProposta = value; }
        }
        public DateTime DataSituacao
        {
            get { return this._dataSituacao; }
            set { this._dataSituacao = value; }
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
        public MotivoRecusa MotivoRecusa
        {
            get { return _motivoRecusa; }
            set { _motivoRecusa = value; }
        }
        /// <summary>
        /// NumeroAtividade, Fase and AcaoEsteira are auto-properties that default to 0 or the
        /// enum's zero value, and nothing checks that they agree.
        /// </summary>
        public int NumeroAtividade
        {
            get ;
            set ;
        }
        public int Fase
        {
            get ;
            set ;
        }
        public TiposConsig.TipoAcaoEsteira AcaoEsteira
        {
            get ;
            set ;
        }
        public string DescricaoAtividade
        {
            get;
            set;
        }
    }
}
