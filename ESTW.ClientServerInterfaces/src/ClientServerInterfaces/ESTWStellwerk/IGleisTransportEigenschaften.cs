/*
 * Groups five settable values: ZugnummerId, Verfuegbarkeitshinweis, its own Stellbefehl string,
 * BesetztStatus and an AbsenderEstw Guid. It does not extend IDataProvider.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IGleisTransportEigenschaften
    {
        string ZugnummerId
        {
            get;
            set;
        }

        string Verfuegbarkeitshinweis
        {
            get;
            set;
        }

        string Stellbefehl
        {
            get;
            set;
        }

        bool BesetztStatus
        {
            get;
            set;
        }

        Guid AbsenderEstw
        {
            get;
            set;
        }
    }
}
