/*
 * Holds the shared state of a monitor picture: a type, an id, a name, a Stellbefehl string, a
 * size, fifty Estw GUID slots, six remoting ids with six nicknames, a user id and an origin GUID,
 * all exposed as plain get/set properties. Two internal constructors fill this state. One copies
 * each interface value from another IEstwMonitorBild. The other takes a first Estw GUID plus a
 * list that is spread over slots Estw2 to Estw50. Estws and Estws2 read the slots back as
 * compacted lists that skip Guid.Empty. Equals and GetHashCode both look only at the type, name,
 * Stellbefehl, size and the fifty slots, so ids, nicknames and the origin GUID never affect
 * equality.
 */
using System;
using System.Collections.Generic;
using ESTW.ClientServerInterfaces.TraceFile;
using ESTW.Interfaces.ESTWStellwerk;

namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// Die abstrakte View als Basisklasse der anderen MonitorBilder
    /// </summary>
    [Serializable]
    abstract public class AestwView : IEstwMonitorBild, ICloneable, IDisposable
    {
#region Variablen         
        /// <summary>
        /// Die Art des Monitorbildes
        /// </summary>
        MonitorBildType m_MonitorBildType;
        /// <summary>
        /// Six nickname slots, Nickname and Nickname1 to Nickname5. Like the remoting ids, they are
        /// plain storage and are left out of Equals and GetHashCode, so changing them never changes
        /// whether two pictures compare equal.
        /// </summary>
        string m_Nickname;
        string m_Nickname1;
        string m_Nickname2;
        string m_Nickname3;
        string m_Nickname4;
        string m_Nickname5;
        /// <summary>
        /// Fifty fixed Estw slots rather than a collection, with Guid.Empty marking an unused slot.
        /// The list constructor sets Estw1 on its own and gives Estw2 to Estw50 the list entries in
        /// order. Estws and Estws2 skip empty slots. Equals and GetHashCode compare all fifty by
        /// position, so the same GUIDs placed in different slots make two pictures unequal.
        /// </summary>
        Guid m_guidEstw1;
        Guid m_guidEstw2;
        Guid m_guidEstw3;
        Guid m_guidEstw4;
        Guid m_guidEstw5;
        Guid m_guidEstw6;
        Guid m_guidEstw7;
        Guid m_guidEstw8;
        Guid m_guidEstw9;
        Guid m_guidEstw10;
        Guid m_guidEstw11;
        Guid m_guidEstw12;
        Guid m_guidEstw13;
        Guid m_guidEstw14;
        Guid m_guidEstw15;
        Guid m_guidEstw16;
        Guid m_guidEstw17;
        Guid m_guidEstw18;
        Guid m_guidEstw19;
        Guid m_guidEstw20;
        Guid m_guidEstw21;
        Guid m_guidEstw22;
        Guid m_guidEstw23;
        Guid m_guidEstw24;
        Guid m_guidEstw25;
        Guid m_guidEstw26;
        Guid m_guidEstw27;
        Guid m_guidEstw28;
        Guid m_guidEstw29;
        Guid m_guidEstw30;
        Guid m_guidEstw31;
        Guid m_guidEstw32;
        Guid m_guidEstw33;
        Guid m_guidEstw34;
        Guid m_guidEstw35;
        Guid m_guidEstw36;
        Guid m_guidEstw37;
        Guid m_guidEstw38;
        Guid m_guidEstw39;
        Guid m_guidEstw40;
        Guid m_guidEstw41;
        Guid m_guidEstw42;
        Guid m_guidEstw43;
        Guid m_guidEstw44;
        Guid m_guidEstw45;
        Guid m_guidEstw46;
        Guid m_guidEstw47;
        Guid m_guidEstw48;
        Guid m_guidEstw49;
        Guid m_guidEstw50;
        /// <summary>
        /// Origin GUID. Both constructors set it, but unlike the Estw slots it is not part of
        /// Equals or GetHashCode.
        /// </summary>
        Guid m_guidOriginGuid;

        /// <summary>
        /// GUID mit der sich ein Client am MonitorBild anmeldet
        /// </summary>
        Guid m_guidRemotingId;
        /// <summary>
        /// Further remoting ids next to m_guidRemotingId. Each is a separate field with no logic
        /// behind it, and none of them takes part in equality. Only the copy constructor and the
        /// setters fill them; the list constructor leaves all six at Guid.Empty.
        /// </summary>
        Guid m_guidRemotingId1;
        Guid m_guidRemotingId2;
        Guid m_guidRemotingId3;
        Guid m_guidRemotingId4;
        Guid m_guidRemotingId5;
        /// <summary>
        /// User id, copied by the copy constructor only. The list constructor leaves it at
        /// Guid.Empty until the UserId setter is used.
        /// </summary>
        Guid m_guidUserId;
        /// <summary>
        /// Id, name and Stellbefehl text. Equals and GetHashCode use the name and Stellbefehl but
        /// not the id.
        /// </summary>
        string m_strId;
        string m_strName;
        string m_strStellbefehl;
        /// <summary>
        /// Field initializers run before every constructor body, so a picture made with the
        /// parameterless constructor is 1024 wide and 768 high. The other two constructors
        /// overwrite both values with the given or copied size.
        /// </summary>
        private int m_Height = 768;
        private int m_Width = 1024;
        /// <summary>
        /// Trace target handed in by the list constructor and kept protected so derived classes can
        /// write to it. The copy constructor does not set it, so a copied picture starts with null
        /// here.
        /// </summary>
        protected ITraceFile m_ifcTraceFile;

#endregion

        //! Zum clonen
        internal AestwView(IEstwMonitorBild copyObject)
        {
            // Reads every IEstwMonitorBild value from copyObject into the matching field. Each
            // assignment is independent, so their order does not matter. A null copyObject throws
            // a NullReferenceException on the first read. Guids and ints are value types and are
            // copied outright. Strings are shared references, but since strings are immutable, a
            // later setter call on either object can't affect the other.
            m_guidOriginGuid = copyObject.OriginalGuid;
            m_strId = copyObject.Id;
            m_strName = copyObject.Name;
            m_strStellbefehl = copyObject.Stellbefehl;
            m_MonitorBildType = copyObject.MonitorBildType;
            // All fifty slots are copied by position, empty ones included. The copy's Estws,
            // Estws2, Equals and GetHashCode results therefore match those of copyObject as read
            // at this moment.
            m_guidEstw1 = copyObject.Estw1;
            m_guidEstw2 = copyObject.Estw2;
            m_guidEstw3 = copyObject.Estw3;
            m_guidEstw4 = copyObject.Estw4;
            m_guidEstw5 = copyObject.Estw5;
            m_guidEstw6 = copyObject.Estw6;
            m_guidEstw7 = copyObject.Estw7;
            m_guidEstw8 = copyObject.Estw8;
            m_guidEstw9 = copyObject.Estw9;
            m_guidEstw10 = copyObject.Estw10;
            m_guidEstw11 = copyObject.Estw11;
            m_guidEstw12 = copyObject.Estw12;
            m_guidEstw13 = copyObject.Estw13;
            m_guidEstw14 = copyObject.Estw14;
            m_guidEstw15 = copyObject.Estw15;
            m_guidEstw16 = copyObject.Estw16;
            m_guidEstw17 = copyObject.Estw17;
            m_guidEstw18 = copyObject.Estw18;
            m_guidEstw19 = copyObject.Estw19;
            m_guidEstw20 = copyObject.Estw20;
            m_guidEstw21 = copyObject.Estw21;
            m_guidEstw22 = copyObject.Estw22;
            m_guidEstw23 = copyObject.Estw23;
            m_guidEstw24 = copyObject.Estw24;
            m_guidEstw25 = copyObject.Estw25;
            m_guidEstw26 = copyObject.Estw26;
            m_guidEstw27 = copyObject.Estw27;
            m_guidEstw28 = copyObject.Estw28;
            m_guidEstw29 = copyObject.Estw29;
            m_guidEstw30 = copyObject.Estw30;
            m_guidEstw31 = copyObject.Estw31;
            m_guidEstw32 = copyObject.Estw32;
            m_guidEstw33 = copyObject.Estw33;
            m_guidEstw34 = copyObject.Estw34;
            m_guidEstw35 = copyObject.Estw35;
            m_guidEstw36 = copyObject.Estw36;
            m_guidEstw37 = copyObject.Estw37;
            m_guidEstw38 = copyObject.Estw38;
            m_guidEstw39 = copyObject.Estw39;
            m_guidEstw40 = copyObject.Estw40;
            m_guidEstw41 = copyObject.Estw41;
            m_guidEstw42 = copyObject.Estw42;
            m_guidEstw43 = copyObject.Estw43;
            m_guidEstw44 = copyObject.Estw44;
            m_guidEstw45 = copyObject.Estw45;
            m_guidEstw46 = copyObject.Estw46;
            m_guidEstw47 = copyObject.Estw47;
            m_guidEstw48 = copyObject.Estw48;
            m_guidEstw49 = copyObject.Estw49;
            m_guidEstw50 = copyObject.Estw50;
            // Ids and nicknames are copied even though equality ignores them. This is the only
            // constructor that fills them.
            m_guidUserId = copyObject.UserId;
            m_guidRemotingId = copyObject.RemotingId;
            m_Nickname = copyObject.Nickname;
            m_guidRemotingId1 = copyObject.RemotingId1;
            m_guidRemotingId2 = copyObject.RemotingId2;
            m_guidRemotingId3 = copyObject.RemotingId3;
            m_guidRemotingId4 = copyObject.RemotingId4;
            m_guidRemotingId5 = copyObject.RemotingId5;
            m_Nickname1 = copyObject.Nickname1;
            m_Nickname2 = copyObject.Nickname2;
            m_Nickname3 = copyObject.Nickname3;
            m_Nickname4 = copyObject.Nickname4;
            m_Nickname5 = copyObject.Nickname5;
            // Size comes from copyObject and replaces the 1024 by 768 default set by the field
            // initializers.
            m_Width = copyObject.Width;
            m_Height = copyObject.Height;
        }

        //! Der Konstruktor
        internal AestwView(string strId, string strName, string strStellbefehl,
            MonitorBildType monitorBildType, Guid guidEstw1, List<Guid> guidEstws,
            int iWidth, int iHeight, Guid guidOriginGuid, ITraceFile ifcTraceFile)
        {
            // Builds a picture from explicit values: guidEstw1 goes to slot Estw1 and guidEstws
            // fills Estw2 onward. Remoting ids, nicknames and the user id are not parameters and
            // stay at their defaults, Guid.Empty for the GUIDs and null for the strings.
            m_guidOriginGuid = guidOriginGuid;
            m_strId = strId;
            m_strName = strName;
            m_strStellbefehl = strStellbefehl;
            m_MonitorBildType = monitorBildType;
            // Estw1 is stored as given, even when it is Guid.Empty. In that case Estws simply
            // omits it.
            m_guidEstw1 = guidEstw1;
            // At most 49 list entries fit, one per slot Estw2 to Estw50. The i < 49 bound drops
            // any extra entries, and a shorter list leaves the remaining slots at Guid.Empty.
            // Example: a list of 3 GUIDs fills Estw2, Estw3 and Estw4, while a list of 60 fills
            // all 49 slots and ignores entries 49 to 59. A null list throws a
            // NullReferenceException when Count is first read.
            for (int i = 0; i < 49 && i < guidEstws.Count; i++)
            {
                // Maps list index i to slot number i + 2, so index 0 lands in Estw2 and index 48
                // in Estw50. Guid.Empty entries are stored as well and afterwards look like unused
                // slots.
                switch (i)
                {
                    case 0:
                        // First list entry goes to the second slot, because slot one already holds
                        // guidEstw1.
                        m_guidEstw2 = guidEstws[i];
                        break;
                    case 1:
                        m_guidEstw3 = guidEstws[i];
                        break;
                    case 2:
                        m_guidEstw4 = guidEstws[i];
                        break;
                    case 3:
                        m_guidEstw5 = guidEstws[i];
                        break;
                    case 4:
                        m_guidEstw6 = guidEstws[i];
                        break;
                    case 5:
                        m_guidEstw7 = guidEstws[i];
                        break;
                    case 6:
                        m_guidEstw8 = guidEstws[i];
                        break;
                    case 7:
                        m_guidEstw9 = guidEstws[i];
                        break;
                    case 8:
                        m_guidEstw10 = guidEstws[i];
                        break;
                    case 9:
                        m_guidEstw11 = guidEstws[i];
                        break;
                    case 10:
                        m_guidEstw12 = guidEstws[i];
                        break;
                    case 11:
                        m_guidEstw13 = guidEstws[i];
                        break;
                    case 12:
                        m_guidEstw14 = guidEstws[i];
                        break;
                    case 13:
                        m_guidEstw15 = guidEstws[i];
                        break;
                    case 14:
                        m_guidEstw16 = guidEstws[i];
                        break;
                    case 15:
                        m_guidEstw17 = guidEstws[i];
                        break;
                    case 16:
                        m_guidEstw18 = guidEstws[i];
                        break;
                    case 17:
                        m_guidEstw19 = guidEstws[i];
                        break;
                    case 18:
                        m_guidEstw20 = guidEstws[i];
                        break;
                    case 19:
                        m_guidEstw21 = guidEstws[i];
                        break;
                    case 20:
                        m_guidEstw22 = guidEstws[i];
                        break;
                    case 21:
                        m_guidEstw23 = guidEstws[i];
                        break;
                    case 22:
                        m_guidEstw24 = guidEstws[i];
                        break;
                    case 23:
                        m_guidEstw25 = guidEstws[i];
                        break;
                    case 24:
                        m_guidEstw26 = guidEstws[i];
                        break;
                    case 25:
                        m_guidEstw27 = guidEstws[i];
                        break;
                    case 26:
                        m_guidEstw28 = guidEstws[i];
                        break;
                    case 27:
                        m_guidEstw29 = guidEstws[i];
                        break;
                    case 28:
                        m_guidEstw30 = guidEstws[i];
                        break;
                    case 29:
                        m_guidEstw31 = guidEstws[i];
                        break;
                    case 30:
                        m_guidEstw32 = guidEstws[i];
                        break;
                    case 31:
                        m_guidEstw33 = guidEstws[i];
                        break;
                    case 32:
                        m_guidEstw34 = guidEstws[i];
                        break;
                    case 33:
                        m_guidEstw35 = guidEstws[i];
                        break;
                    case 34:
                        m_guidEstw36 = guidEstws[i];
                        break;
                    case 35:
                        m_guidEstw37 = guidEstws[i];
                        break;
                    case 36:
                        m_guidEstw38 = guidEstws[i];
                        break;
                    case 37:
                        m_guidEstw39 = guidEstws[i];
                        break;
                    case 38:
                        m_guidEstw40 = guidEstws[i];
                        break;
                    case 39:
                        m_guidEstw41 = guidEstws[i];
                        break;
                    case 40:
                        m_guidEstw42 = guidEstws[i];
                        break;
                    case 41:
                        m_guidEstw43 = guidEstws[i];
                        break;
                    case 42:
                        m_guidEstw44 = guidEstws[i];
                        break;
                    case 43:
                        m_guidEstw45 = guidEstws[i];
                        break;
                    case 44:
                        m_guidEstw46 = guidEstws[i];
                        break;
                    case 45:
                        m_guidEstw47 = guidEstws[i];
                        break;
                    case 46:
                        m_guidEstw48 = guidEstws[i];
                        break;
                    case 47:
                        m_guidEstw49 = guidEstws[i];
                        break;
                    case 48:
                        // Index 48 is the 49th entry and the final slot, matching the loop bound
                        // of 49. No other index can reach the switch.
                        m_guidEstw50 = guidEstws[i];
                        break;
                }
            }
            // Width and height are stored without checks, so zero or negative values pass through
            // unchanged.
            m_Width = iWidth;
            m_Height = iHeight;
            // The only place in this class that sets the trace reference. It may be null if the
            // caller passes null.
            m_ifcTraceFile = ifcTraceFile;
        }

        //! Der interne Defaultkonstruktor
        internal AestwView()
        {
        }

#region Interface Implementierungen
        /// <summary>
        /// Estw1 to Estw50 are plain accessors over the slot fields with no validation. Setting a
        /// slot to Guid.Empty takes it out of Estws and Estws2, and setting a different value
        /// changes the Equals and GetHashCode results.
        /// </summary>
        public Guid Estw1
        {
            get { return m_guidEstw1; }
            set { m_guidEstw1 = value; }
        }
        public Guid Estw2
        {
            get { return m_guidEstw2; }
            set { m_guidEstw2 = value; }
        }
        public Guid Estw3
        {
            get { return m_guidEstw3; }
            set { m_guidEstw3 = value; }
        }
        public Guid Estw4
        {
            get { return m_guidEstw4; }
            set { m_guidEstw4 = value; }
        }
        public Guid Estw5
        {
            get { return m_guidEstw5; }
            set { m_guidEstw5 = value; }
        }
        public Guid Estw6
        {
            get { return m_guidEstw6; }
            set { m_guidEstw6 = value; }
        }
        public Guid Estw7
        {
            get { return m_guidEstw7; }
            set { m_guidEstw7 = value; }
        }
        public Guid Estw8
        {
            get { return m_guidEstw8; }
            set { m_guidEstw8 = value; }
        }
        public Guid Estw9
        {
            get { return m_guidEstw9; }
            set { m_guidEstw9 = value; }
        }
        public Guid Estw10
        {
            get { return m_guidEstw10; }
            set { m_guidEstw10 = value; }
        }
        public Guid Estw11
        {
            get { return m_guidEstw11; }
            set { m_guidEstw11 = value; }
        }
        public Guid Estw12
        {
            get { return m_guidEstw12; }
            set { m_guidEstw12 = value; }
        }
        public Guid Estw13
        {
            get { return m_guidEstw13; }
            set { m_guidEstw13 = value; }
        }
        public Guid Estw14
        {
            get { return m_guidEstw14; }
            set { m_guidEstw14 = value; }
        }
        public Guid Estw15
        {
            get { return m_guidEstw15; }
            set { m_guidEstw15 = value; }
        }
        public Guid Estw16
        {
            get { return m_guidEstw16; }
            set { m_guidEstw16 = value; }
        }
        public Guid Estw17
        {
            get { return m_guidEstw17; }
            set { m_guidEstw17 = value; }
        }
        public Guid Estw18
        {
            get { return m_guidEstw18; }
            set { m_guidEstw18 = value; }
        }
        public Guid Estw19
        {
            get { return m_guidEstw19; }
            set { m_guidEstw19 = value; }
        }
        public Guid Estw20
        {
            get { return m_guidEstw20; }
            set { m_guidEstw20 = value; }
        }
        public Guid Estw21
        {
            get { return m_guidEstw21; }
            set { m_guidEstw21 = value; }
        }
        public Guid Estw22
        {
            get { return m_guidEstw22; }
            set { m_guidEstw22 = value; }
        }
        public Guid Estw23
        {
            get { return m_guidEstw23; }
            set { m_guidEstw23 = value; }
        }
        public Guid Estw24
        {
            get { return m_guidEstw24; }
            set { m_guidEstw24 = value; }
        }
        public Guid Estw25
        {
            get { return m_guidEstw25; }
            set { m_guidEstw25 = value; }
        }
        public Guid Estw26
        {
            get { return m_guidEstw26; }
            set { m_guidEstw26 = value; }
        }
        public Guid Estw27
        {
            get { return m_guidEstw27; }
            set { m_guidEstw27 = value; }
        }
        public Guid Estw28
        {
            get { return m_guidEstw28; }
            set { m_guidEstw28 = value; }
        }
        public Guid Estw29
        {
            get { return m_guidEstw29; }
            set { m_guidEstw29 = value; }
        }
        public Guid Estw30
        {
            get { return m_guidEstw30; }
            set { m_guidEstw30 = value; }
        }
        public Guid Estw31
        {
            get { return m_guidEstw31; }
            set { m_guidEstw31 = value; }
        }
        public Guid Estw32
        {
            get { return m_guidEstw32; }
            set { m_guidEstw32 = value; }
        }
        public Guid Estw33
        {
            get { return m_guidEstw33; }
            set { m_guidEstw33 = value; }
        }
        public Guid Estw34
        {
            get { return m_guidEstw34; }
            set { m_guidEstw34 = value; }
        }
        public Guid Estw35
        {
            get { return m_guidEstw35; }
            set { m_guidEstw35 = value; }
        }
        public Guid Estw36
        {
            get { return m_guidEstw36; }
            set { m_guidEstw36 = value; }
        }
        public Guid Estw37
        {
            get { return m_guidEstw37; }
            set { m_guidEstw37 = value; }
        }
        public Guid Estw38
        {
            get { return m_guidEstw38; }
            set { m_guidEstw38 = value; }
        }
        public Guid Estw39
        {
            get { return m_guidEstw39; }
            set { m_guidEstw39 = value; }
        }
        public Guid Estw40
        {
            get { return m_guidEstw40; }
            set { m_guidEstw40 = value; }
        }
        public Guid Estw41
        {
            get { return m_guidEstw41; }
            set { m_guidEstw41 = value; }
        }
        public Guid Estw42
        {
            get { return m_guidEstw42; }
            set { m_guidEstw42 = value; }
        }
        public Guid Estw43
        {
            get { return m_guidEstw43; }
            set { m_guidEstw43 = value; }
        }
        public Guid Estw44
        {
            get { return m_guidEstw44; }
            set { m_guidEstw44 = value; }
        }
        public Guid Estw45
        {
            get { return m_guidEstw45; }
            set { m_guidEstw45 = value; }
        }
        public Guid Estw46
        {
            get { return m_guidEstw46; }
            set { m_guidEstw46 = value; }
        }
        public Guid Estw47
        {
            get { return m_guidEstw47; }
            set { m_guidEstw47 = value; }
        }
        public Guid Estw48
        {
            get { return m_guidEstw48; }
            set { m_guidEstw48 = value; }
        }
        public Guid Estw49
        {
            get { return m_guidEstw49; }
            set { m_guidEstw49 = value; }
        }
        public Guid Estw50
        {
            get { return m_guidEstw50; }
            set { m_guidEstw50 = value; }
        }
        /// <summary>
        /// Height and Width are part of Equals and GetHashCode. Resizing a picture that sits in a
        /// hash-based collection changes its hash code, so a lookup with the new size will no
        /// longer find it in the bucket it was stored under.
        /// </summary>
        public int Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }
        /// <summary>
        /// Id is not compared in Equals. Example: two pictures with ids "a" and "b" but identical
        /// type, name, Stellbefehl, size and slots count as equal.
        /// </summary>
        public string Id
        {
            get { return m_strId; }
            set { m_strId = value; }
        }
        /// <summary>
        /// MonitorBildType is the first value checked in Equals and the first part of the hash
        /// string.
        /// </summary>
        public MonitorBildType MonitorBildType
        {
            get { return m_MonitorBildType; }
            set { m_MonitorBildType = value; }
        }
        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        /// <summary>
        /// Nickname and Nickname1 to Nickname5 are expanded accessors with no extra logic. Null is
        /// allowed, and it is what the list and parameterless constructors leave behind.
        /// </summary>
        public string Nickname
        {
            get
            {
                return m_Nickname;
            }
            set
            {
                m_Nickname = value;
            }
        }
        public string Nickname1
        {
            get
            {
                return m_Nickname1;
            }
            set
            {
                m_Nickname1 = value;
            }
        }
        public string Nickname2
        {
            get
            {
                return m_Nickname2;
            }
            set
            {
                m_Nickname2 = value;
            }
        }
        public string Nickname3
        {
            get
            {
                return m_Nickname3;
            }
            set
            {
                m_Nickname3 = value;
            }
        }
        public string Nickname4
        {
            get
            {
                return m_Nickname4;
            }
            set
            {
                m_Nickname4 = value;
            }
        }

        public string Nickname5
        {
            get
            {
                return m_Nickname5;
            }
            set
            {
                m_Nickname5 = value;
            }
        }
        /// <summary>
        /// OriginalGuid can be changed after construction and is ignored by Equals and GetHashCode.
        /// </summary>
        public Guid OriginalGuid
        {
            get { return m_guidOriginGuid; }
            set { m_guidOriginGuid = value; }
        }

        /// <summary>
        /// Read-only list view over the slots. There is no setter, so slots can only change through
        /// Estw1 to Estw50 or the constructors.
        /// </summary>
        public List<Guid> Estws
        {
            get
            {
                // A new list is built on every read and nothing is cached. Callers may change the
                // returned list without touching the slots, and each read allocates again.
                List<Guid> guidEstws = new List<Guid>();
                // Checks slots Estw1 to Estw50 in ascending order and adds only non-empty ones,
                // closing up any gaps. Example: Estw1 = A, Estw2 empty and Estw3 = B yields [A,
                // B], with B at index 1 although it sits in slot 3. Duplicates in different slots
                // are all kept. With every slot empty the result is an empty list, not null.
                if (!Estw1.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw1);
                }
                if (!Estw2.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw2);
                }
                if (!Estw3.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw3);
                }
                if (!Estw4.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw4);
                }
                if (!Estw5.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw5);
                }
                if (!Estw6.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw6);
                }
                if (!Estw7.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw7);
                }
                if (!Estw8.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw8);
                }
                if (!Estw9.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw9);
                }
                if (!Estw10.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw10);
                }
                if (!Estw11.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw11);
                }
                if (!Estw12.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw12);
                }
                if (!Estw13.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw13);
                }
                if (!Estw14.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw14);
                }
                if (!Estw15.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw15);
                }
                if (!Estw16.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw16);
                }
                if (!Estw17.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw17);
                }
                if (!Estw18.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw18);
                }
                if (!Estw19.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw19);
                }
                if (!Estw20.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw20);
                }
                if (!Estw21.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw21);
                }
                if (!Estw22.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw22);
                }
                if (!Estw23.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw23);
                }
                if (!Estw24.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw24);
                }
                if (!Estw25.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw25);
                }
                if (!Estw26.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw26);
                }
                if (!Estw27.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw27);
                }
                if (!Estw28.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw28);
                }
                if (!Estw29.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw29);
                }
                if (!Estw30.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw30);
                }
                if (!Estw31.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw31);
                }
                if (!Estw32.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw32);
                }
                if (!Estw33.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw33);
                }
                if (!Estw34.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw34);
                }
                if (!Estw35.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw35);
                }
                if (!Estw36.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw36);
                }
                if (!Estw37.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw37);
                }
                if (!Estw38.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw38);
                }
                if (!Estw39.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw39);
                }
                if (!Estw40.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw40);
                }
                if (!Estw41.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw41);
                }
                if (!Estw42.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw42);
                }
                if (!Estw43.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw43);
                }
                if (!Estw44.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw44);
                }
                if (!Estw45.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw45);
                }
                if (!Estw46.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw46);
                }
                if (!Estw47.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw47);
                }
                if (!Estw48.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw48);
                }
                if (!Estw49.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw49);
                }
                if (!Estw50.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw50);
                }
                // Holds between 0 and 50 GUIDs, in slot order.
                return guidEstws;
            }
        }

        //! Gibt die Liste ab dem 2.Elment zurück
        /*!
        \return Gibt die Liste ab dem 2.Elment zurück
        */
        public List<Guid> Estws2
        {
            // Same scan as Estws but starting at Estw2, so Estw1 is left out even when it is set.
            // This is the read-back counterpart of the constructor's guidEstws argument. A list
            // with no Guid.Empty entries and at most 49 items comes back unchanged, empties are
            // dropped, and items beyond 49 were never stored.
            get
            {
                List<Guid> guidEstws = new List<Guid>();
                // Estw2 is the first slot checked. If Estw2 is empty and Estw3 is set, Estw3 ends
                // up at index 0, so list indices don't map back to slot numbers.
                if (!Estw2.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw2);
                }
                if (!Estw3.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw3);
                }
                if (!Estw4.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw4);
                }
                if (!Estw5.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw5);
                }
                if (!Estw6.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw6);
                }
                if (!Estw7.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw7);
                }
                if (!Estw8.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw8);
                }
                if (!Estw9.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw9);
                }
                if (!Estw10.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw10);
                }
                if (!Estw11.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw11);
                }
                if (!Estw12.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw12);
                }
                if (!Estw13.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw13);
                }
                if (!Estw14.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw14);
                }
                if (!Estw15.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw15);
                }
                if (!Estw16.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw16);
                }
                if (!Estw17.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw17);
                }
                if (!Estw18.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw18);
                }
                if (!Estw19.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw19);
                }
                if (!Estw20.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw20);
                }
                if (!Estw21.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw21);
                }
                if (!Estw22.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw22);
                }
                if (!Estw23.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw23);
                }
                if (!Estw24.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw24);
                }
                if (!Estw25.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw25);
                }
                if (!Estw26.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw26);
                }
                if (!Estw27.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw27);
                }
                if (!Estw28.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw28);
                }
                if (!Estw29.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw29);
                }
                if (!Estw30.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw30);
                }
                if (!Estw31.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw31);
                }
                if (!Estw32.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw32);
                }
                if (!Estw33.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw33);
                }
                if (!Estw34.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw34);
                }
                if (!Estw35.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw35);
                }
                if (!Estw36.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw36);
                }
                if (!Estw37.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw37);
                }
                if (!Estw38.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw38);
                }
                if (!Estw39.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw39);
                }
                if (!Estw40.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw40);
                }
                if (!Estw41.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw41);
                }
                if (!Estw42.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw42);
                }
                if (!Estw43.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw43);
                }
                if (!Estw44.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw44);
                }
                if (!Estw45.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw45);
                }
                if (!Estw46.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw46);
                }
                if (!Estw47.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw47);
                }
                if (!Estw48.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw48);
                }
                if (!Estw49.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw49);
                }
                if (!Estw50.Equals(Guid.Empty))
                {
                    guidEstws.Add(Estw50);
                }
                // Holds between 0 and 49 GUIDs. Like Estws, it is a fresh list on each call.
                return guidEstws;
            }
        }
        /// <summary>
        /// RemotingId and RemotingId1 to RemotingId5 are stored as given and ignored by Equals and
        /// GetHashCode. They are filled only through the copy constructor or these setters.
        /// </summary>
        public Guid RemotingId
        {
            get { return m_guidRemotingId; }
            set { m_guidRemotingId = value; }
        }
        public Guid RemotingId1
        {
            get { return m_guidRemotingId1; }
            set { m_guidRemotingId1 = value; }
        }

        public Guid RemotingId2
        {
            get { return m_guidRemotingId2; }
            set { m_guidRemotingId2 = value; }
        }

        public Guid RemotingId3
        {
            get { return m_guidRemotingId3; }
            set { m_guidRemotingId3 = value; }
        }
        public Guid RemotingId4
        {
            get { return m_guidRemotingId4; }
            set { m_guidRemotingId4 = value; }
        }
        public Guid RemotingId5
        {
            get { return m_guidRemotingId5; }
            set { m_guidRemotingId5 = value; }
        }

        /// <summary>
        /// Stellbefehl is compared with string ==, so the match is case-sensitive and null equals
        /// only null.
        /// </summary>
        public string Stellbefehl
        {
            get { return m_strStellbefehl; }
            set { m_strStellbefehl = value; }
        }

        /// <summary>
        /// UserId plays no part in equality or hashing.
        /// </summary>
        public Guid UserId
        {
            get { return m_guidUserId; }
            set { m_guidUserId = value; }
        }
        /// <summary>
        /// Width is compared in Equals and hashed right after Height.
        /// </summary>
        public int Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }
#endregion

        /// <summary>
        /// Erstellt keine Kopie des MonitorBildes
        /// </summary>
        /// <returns>Immer null</returns>
        public object Clone()
        {
            return null;
        }

        /// <summary>
        /// Prüft, ob zwei MonitorBilder eqal sind, untereinander
        /// </summary>
        /// <param name="obj">Das MonitorBild gegen das verglichen wird</param>
        /// <returns>True falls eqal, sonst false</returns>
        public override bool Equals(object obj)
        {
            // Null compares unequal before any property is read.
            if (obj == null)
                return false;

            // Any IEstwMonitorBild can be compared, not only instances of this class, because the
            // values are read through the interface. Objects of other types fall through to false.
            if (obj is IEstwMonitorBild)
            {
                IEstwMonitorBild monitorBild = (IEstwMonitorBild)obj;
                // Compares type, name, Stellbefehl, width, height and all fifty slots by position,
                // and && stops at the first difference. Id, OriginalGuid, UserId, the remoting ids
                // and the nicknames are left out. Example: two pictures that match except that one
                // has Estw2 = A with Estw3 empty and the other has Estw2 empty with Estw3 = A are
                // not equal, even though both Estws lists are [A]. Two null names match.
                if (   MonitorBildType == monitorBild.MonitorBildType
                    && Name == monitorBild.Name
                    && Stellbefehl == monitorBild.Stellbefehl
                    && Width == monitorBild.Width
                    && Height == monitorBild.Height
                    && Estw1.Equals(monitorBild.Estw1)
                    && Estw2.Equals(monitorBild.Estw2)
                    && Estw3.Equals(monitorBild.Estw3)
                    && Estw4.Equals(monitorBild.Estw4)
                    && Estw5.Equals(monitorBild.Estw5)
                    && Estw6.Equals(monitorBild.Estw6)
                    && Estw7.Equals(monitorBild.Estw7)
                    && Estw8.Equals(monitorBild.Estw8)
                    && Estw9.Equals(monitorBild.Estw9)
                    && Estw10.Equals(monitorBild.Estw10)
                    && Estw11.Equals(monitorBild.Estw11)
                    && Estw12.Equals(monitorBild.Estw12)
                    && Estw13.Equals(monitorBild.Estw13)
                    && Estw14.Equals(monitorBild.Estw14)
                    && Estw15.Equals(monitorBild.Estw15)
                    && Estw16.Equals(monitorBild.Estw16)
                    && Estw17.Equals(monitorBild.Estw17)
                    && Estw18.Equals(monitorBild.Estw18)
                    && Estw19.Equals(monitorBild.Estw19)
                    && Estw20.Equals(monitorBild.Estw20)
                    && Estw21.Equals(monitorBild.Estw21)
                    && Estw22.Equals(monitorBild.Estw22)
                    && Estw23.Equals(monitorBild.Estw23)
                    && Estw24.Equals(monitorBild.Estw24)
                    && Estw25.Equals(monitorBild.Estw25)
                    && Estw26.Equals(monitorBild.Estw26)
                    && Estw27.Equals(monitorBild.Estw27)
                    && Estw28.Equals(monitorBild.Estw28)
                    && Estw29.Equals(monitorBild.Estw29)
                    && Estw30.Equals(monitorBild.Estw30)
                    && Estw31.Equals(monitorBild.Estw31)
                    && Estw32.Equals(monitorBild.Estw32)
                    && Estw33.Equals(monitorBild.Estw33)
                    && Estw34.Equals(monitorBild.Estw34)
                    && Estw35.Equals(monitorBild.Estw35)
                    && Estw36.Equals(monitorBild.Estw36)
                    && Estw37.Equals(monitorBild.Estw37)
                    && Estw38.Equals(monitorBild.Estw38)
                    && Estw39.Equals(monitorBild.Estw39)
                    && Estw40.Equals(monitorBild.Estw40)
                    && Estw41.Equals(monitorBild.Estw41)
                    && Estw42.Equals(monitorBild.Estw42)
                    && Estw43.Equals(monitorBild.Estw43)
                    && Estw44.Equals(monitorBild.Estw44)
                    && Estw45.Equals(monitorBild.Estw45)
                    && Estw46.Equals(monitorBild.Estw46)
                    && Estw47.Equals(monitorBild.Estw47)
                    && Estw48.Equals(monitorBild.Estw48)
                    && Estw49.Equals(monitorBild.Estw49)
                    && Estw50.Equals(monitorBild.Estw50))
                {
                    // Every compared value matches. The objects may still differ in ids,
                    // nicknames, origin GUID or container.
                    return true;
                }
            }
            // Reached both for objects that are not monitor pictures and for pictures that differ
            // in any compared value.
            return false;
        }

        /// <summary>
        /// Gibt den HashCode des MonitorBildes zurück
        /// </summary>
        /// <returns>Den HashCode des MonitorBildes</returns>
        public override int GetHashCode()
        {
            // Joins the string forms of the values Equals compares and hashes the resulting
            // string, so equal pictures give equal hash codes. Concat writes a null name as empty
            // text, and the values are joined without separators, so different value combinations
            // can produce the same string and share a hash. With the standard 36-character GUID
            // text, the string runs to over 1800 characters. Because every part is mutable, the
            // hash changes whenever any of these properties does.
            return string.Concat(new object[] {
                MonitorBildType,
                Name,
                Stellbefehl,
                Height,
                Width,
                Estw1,
                Estw2,
                Estw3,
                Estw4,
                Estw5,
                Estw6,
                Estw7,
                Estw8,
                Estw9,
                Estw10,
                Estw11,
                Estw12,
                Estw13,
                Estw14,
                Estw15,
                Estw16,
                Estw17,
                Estw18,
                Estw19,
                Estw20,
                Estw21,
                Estw22,
                Estw23,
                Estw24,
                Estw25,
                Estw26,
                Estw27,
                Estw28,
                Estw29,
                Estw30,
                Estw31,
                Estw32,
                Estw33,
                Estw34,
                Estw35,
                Estw36,
                Estw37,
                Estw38,
                Estw39,
                Estw40,
                Estw41,
                Estw42,
                Estw43,
                Estw44,
                Estw45,
                Estw46,
                Estw47,
                Estw48,
                Estw49,
                Estw50 }).GetHashCode();
        }

        /// <summary>
        /// Unmanaged Resourcen im Monitorbild aufräumens
        /// </summary>
        public abstract void Dispose();

        /// <summary>
        /// Derived pictures supply the container link. This class neither stores nor reads it, and
        /// it is not part of Equals or GetHashCode.
        /// </summary>
        public abstract IMonitorBildContainer MonitorBildContainer { get; set; }
    }
}
