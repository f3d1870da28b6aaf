/*
 * Holds who created and last changed a record and when, as four plain get/set properties with no
 * validation. The class is marked Serializable for runtime serialization.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    [Serializable]
    public class BaseCadastro
    {
        public BaseCadastro()
        {
        }

        /// <summary>
        /// An unset date stays DateTime.MinValue and an unset login stays null.
        /// </summary>
        private DateTime _dataCadastro;
        public DateTime DataDeCadastro
        {
            get { return _dataCadastro; }
            set { _dataCadastro = value; }
        }

        private string _usuarioInclusao;
        public string UsuarioInclusao
        {
            get { return _usuarioInclusao; }
            set { _usuarioInclusao = value; }
        }

        private DateTime _dataAlteracao;
        public DateTime DataDeAlteracao
        {
            get { return _dataAlteracao; }
            set { _dataAlteracao = value; }
        }

        private string _usuarioAlteracao;
        public string UsuarioAlteracao
        {
            get { return _usuarioAlteracao; }
            set { _usuarioAlteracao = value; }
        }
    }
}
