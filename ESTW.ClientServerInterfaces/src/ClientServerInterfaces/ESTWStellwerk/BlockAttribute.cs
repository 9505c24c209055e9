/*
 * Object attribute for a block element that adds a BlockSound switch and supports cloning: Clone
 * calls the private copy constructor, which copies BlockSound and passes the base command strings
 * and object type through SetValues.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable]
    public sealed class BlockAttribute : ObjectAttribute, IBlockAttribute, IObjektAttribut, ICloneable
    {
        private bool m_BlockSound;

        public BlockAttribute()
        {
        }

        private BlockAttribute(IBlockAttribute copyObject)
        {
            m_BlockSound = copyObject.BlockSound;
            SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);
        }

        public bool BlockSound
        {
            get
            {
                return m_BlockSound;
            }
            set
            {
                m_BlockSound = value;
            }
        }

        public override object Clone()
        {
            return new BlockAttribute((IBlockAttribute)this);
        }
    }
}
