/*
 * Adds a single FuemState, starting at FuemState.Aus, to the base values. Clone copies the base
 * values through SetValues and then the state.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public sealed class FuemAttribute : ObjectAttribute, IFuemAttribute
    {
        private FuemState m_FuemState;

        public FuemAttribute()
        {
            m_FuemState = FuemState.Aus;
        }

        /// <summary>
        /// Private copy constructor, reached only through Clone.
        /// </summary>
        private FuemAttribute(IFuemAttribute copyObject)
        {
            SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);

            m_FuemState = copyObject.Fuemstate;
        }

        public FuemState Fuemstate
        {
            get { return m_FuemState; }
            set { m_FuemState = value; }
        }

        public override object Clone()
        {
            return new FuemAttribute(this);
        }
    }
}
