/*
 * Serializable list of FipeVersao items that adds only two constructors to List<T>.
 */
using System;
using System.Collections.Generic;
using TELVOVIO.BPOAcesso.Codigo;
using TELVOVIO.Util.PadroesProjeto;
using TELVOVIO.Dados;
using System.Data.Common;
using TELVOVIO.Modulos.CRUD.BD.Entidades;
using TELVOVIO.Modulos.CRUD.Core;
using TELVOVIO.Util.Extensions;
using TELVOVIO.Util.WCFUtils;
using BPOCore = TELVOVIO.BPOBack.Core;

namespace TELVOVIO.ObdeTra.DML
{
	[Serializable]
    public class FipeVersoes:List<FipeVersao>
    {

        public FipeVersoes(){}

        /// <summary>
        /// Copies the items of pList into the new list; passing null makes the List&lt;T&gt;
        /// constructor throw ArgumentNullException.
        /// </summary>
        public FipeVersoes(List<FipeVersao> pList):base(pList)
        {}
    }
}
