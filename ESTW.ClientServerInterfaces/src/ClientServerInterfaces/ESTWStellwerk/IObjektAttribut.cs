/*
 * Base of the object attributes. Id, EstwStellbefehl, Stellbefehl and ObjType are read-only here
 * and are filled through SetValues or SetId. Equals and GetHashCode are restated from Object, so
 * every class already satisfies them.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IObjektAttribut : ICloneable
    {
        void SetValues(string estwStellbefehl, string positioningCmd, string type);

        string Id
        {
            get;
        }

        string EstwStellbefehl
        {
            get;
        }

        string Stellbefehl
        {
            get;
        }

        string ObjType
        {
            get;
        }

        /// <summary>
        /// SetId takes the type as a Type, whereas SetValues takes it as a string.
        /// </summary>
        void SetId(string strEstwStellbefehl, string strStellbefehl, Type type);

        bool Equals(object obj);

        int GetHashCode();
    }
}
