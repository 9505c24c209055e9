/*
 * List of attribute objects that only grows and is exposed as an array.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public sealed class ObjectAttributes
    {
        private readonly List<IObjektAttribut> m_values = new List<IObjektAttribut>();

        public ObjectAttributes()
        {
        }

        public IObjektAttribut[] Values
        {
            get { return m_values.ToArray(); }
            // Assigning appends rather than replaces: setting [a] and then [b] makes Values return
            // [a, b]. A null assignment is ignored, and each read returns a new array.
            set { if (value != null) m_values.AddRange(value); }
        }
    }
}
