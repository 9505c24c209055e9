/*
 * Contract for one monitor picture of an ESTW. It carries the picture's Id, Name, Stellbefehl,
 * type and size, and its container. It also holds up to fifty linked ESTW GUIDs in the fixed slots
 * Estw1 to Estw50, the owning user, session and nickname, and five more session and nickname
 * pairs. The picture is cloneable and disposable, and it redeclares Equals and GetHashCode.
 */
using ESTW.Interfaces.ESTWStellwerk;
using System;
using System.Collections.Generic;

namespace ESTW.ClientServerInterfaces
{
    public interface IEstwMonitorBild : ICloneable, IDisposable
    {
        string Id { get; set; }
        string Name { get; set; }
        string Stellbefehl { get; set; }
        MonitorBildType MonitorBildType { get; set; }
        int Width { get; set; }
        int Height { get; set; }
        bool Equals(Object obj);
        int GetHashCode();

        IMonitorBildContainer MonitorBildContainer { get; set; }

        /// <summary>
        /// Each slot holds one ESTW GUID. They are fifty separate properties rather than an array,
        /// so the interface fixes the slot count, and Estws and Estws2 give the list view of them.
        /// </summary>
        Guid Estw1 { get; set; }
        Guid Estw2 { get; set; }
        Guid Estw3 { get; set; }
        Guid Estw4 { get; set; }
        Guid Estw5 { get; set; }
        Guid Estw6 { get; set; }
        Guid Estw7 { get; set; }
        Guid Estw8 { get; set; }
        Guid Estw9 { get; set; }
        Guid Estw10 { get; set; }
        Guid Estw11 { get; set; }
        Guid Estw12 { get; set; }
        Guid Estw13 { get; set; }
        Guid Estw14 { get; set; }
        Guid Estw15 { get; set; }
        Guid Estw16 { get; set; }
        Guid Estw17 { get; set; }
        Guid Estw18 { get; set; }
        Guid Estw19 { get; set; }
        Guid Estw20 { get; set; }
        Guid Estw21 { get; set; }
        Guid Estw22 { get; set; }
        Guid Estw23 { get; set; }
        Guid Estw24 { get; set; }
        Guid Estw25 { get; set; }
        Guid Estw26 { get; set; }
        Guid Estw27 { get; set; }
        Guid Estw28 { get; set; }
        Guid Estw29 { get; set; }
        Guid Estw30 { get; set; }
        Guid Estw31 { get; set; }
        Guid Estw32 { get; set; }
        Guid Estw33 { get; set; }
        Guid Estw34 { get; set; }
        Guid Estw35 { get; set; }
        Guid Estw36 { get; set; }
        Guid Estw37 { get; set; }
        Guid Estw38 { get; set; }
        Guid Estw39 { get; set; }
        Guid Estw40 { get; set; }
        Guid Estw41 { get; set; }
        Guid Estw42 { get; set; }
        Guid Estw43 { get; set; }
        Guid Estw44 { get; set; }
        Guid Estw45 { get; set; }
        Guid Estw46 { get; set; }
        Guid Estw47 { get; set; }
        Guid Estw48 { get; set; }
        Guid Estw49 { get; set; }
        Guid Estw50 { get; set; }

        /// <summary>
        /// These are the owner of the picture. UserId and RemotingId are the same pair of IDs that
        /// server calls such as ITransferEstw.UseEstwMonitorView take.
        /// </summary>
        Guid UserId { get; set; }
        Guid RemotingId { get; set; }
        string Nickname { get; set; }

        /// <summary>
        /// The five extra session slots pair by number with Nickname1 to Nickname5.
        /// </summary>
        Guid RemotingId1 { get; set; }
        Guid RemotingId2 { get; set; }
        Guid RemotingId3 { get; set; }
        Guid RemotingId4 { get; set; }
        Guid RemotingId5 { get; set; }
        string Nickname1 { get; set; }
        string Nickname2 { get; set; }
        string Nickname3 { get; set; }
        string Nickname4 { get; set; }
        string Nickname5 { get; set; }

        Guid OriginalGuid { get; set; } // im EstwMonitorViewContainer wird ein Monitorbild dupliziert.
        // Vielleicht wird aber auch vom selben Monitorbild.aufgrufen. Dann soll der Server die Objekte kopieren.
        // dafür braucht man eine eindeutige Kennung

        List<Guid> Estws { get; } // returns Estw1-Estw50
        /// <summary>
        /// Leaving out Estw1 matches the shape of IMultipleEstwPerViewMessage, which keeps Estw1
        /// apart from its Estws list.
        /// </summary>
        List<Guid> Estws2 { get; } // returns Estw2-Estw50

    }
}
