using System;

namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// Simple wrapper class for IEstwSelection.
    /// </summary>
    [Serializable]
    public sealed class EstwSelection : IEstwSelection, System.ICloneable
    {
        /// <summary>
        /// Default record: text fields hold the undefined marker, the Guids are empty, the
        /// abbreviation defaults to "BSA", and the session is visible to all users.
        /// </summary>
        public EstwSelection()
        {
            Nickname = strings.__undefined;
            Name = strings.__undefined;
            UserId = System.Guid.Empty;
            EstwServer = strings.__undefined;
            EstwGuid = System.Guid.Empty;
            m_estwKurzbezeichnung = "BSA";
            m_estwPositioningCmd = strings.__undefined;
            m_bIsHidden = false;
            m_HiddenUsers = null;
        }

        /// <summary>
        /// Copy constructor used by Clone. HiddenUsers is assigned by reference, so the copy shares
        /// one Guid array with the source.
        /// </summary>
        internal EstwSelection(IEstwSelection copyObject)
        {
            this.Nickname = copyObject.Nickname;
            this.Name = copyObject.Name;
            this.UserId = copyObject.UserId;
            this.EstwServer = copyObject.EstwServer;
            this.EstwGuid = copyObject.EstwGuid;
            this.EstwKurzbezeichnung = copyObject.EstwKurzbezeichnung;
            this.EstwPositioningCmd = copyObject.EstwPositioningCmd;
            this.HiddenUsers = copyObject.HiddenUsers;
            this.IsHidden = copyObject.IsHidden;
        }

        /// <summary>
        /// Initializes an EstwSelection.
        /// This class is for MonitorEstw descriptions and the web interface.
        /// </summary>
        /// <param name="strEstwName">Title of the 'estwb'.</param>
        /// <param name="guidUserId">Either user or nickname identifies a client 'estwb'.</param>
        /// <param name="strNickname">Either user or nickname identifies a client 'estwb'.</param>
        /// <param name="strEstwServer">Name of the server according server list (internet).</param>
        /// <param name="guidEstw">Each startable ESTW has an unique Guid.</param>
        public EstwSelection(string strEstwName, Guid guidUserId, string strNickname, string strEstwServer, Guid guidEstw, string strEstwKurzbezeichnung, string strEstwPositioningCmd, bool bIsHidden, Guid[] hiddenUsers)
        {
            this.Nickname = strNickname;
            this.Name = strEstwName;
            this.UserId = guidUserId;
            this.EstwServer = strEstwServer;
            this.EstwGuid = guidEstw;
            this.EstwKurzbezeichnung = strEstwKurzbezeichnung;
            this.EstwPositioningCmd = strEstwPositioningCmd;
            this.IsHidden = bIsHidden;
            this.HiddenUsers = hiddenUsers;
        }

        /// <summary>
        /// Estw positioning command.
        /// </summary>
        public string EstwPositioningCmd
        {
            get { return m_estwPositioningCmd; }
            set { m_estwPositioningCmd = value; }
        }

        /// <summary>
        /// Estw abbreviated name.
        /// </summary>
        public string EstwKurzbezeichnung
        {
            get { return m_estwKurzbezeichnung; }
            set { m_estwKurzbezeichnung = value; }
        }

        #region Override object functions
        /// <summary>
        /// Equals is overridden to compare
        /// EstwSelection types with IEstwSelection objects.        
        /// </summary>
        /// <param name="obj">Object was type EstwSelection or IEstwSelection!</param>
        /// <returns>True if equal.</returns>
        public override bool Equals(object obj)
        {
            // Only the session Guid, server, name, nickname and user id are compared.
            // Abbreviation, positioning command and visibility settings play no part, so two
            // records that differ only in those are equal.
            if (obj == null)
                return false;
            // Any IEstwSelection can be equal to this object, but the other class decides its own
            // Equals, so the comparison may not hold in both directions.
            if (obj is IEstwSelection)
            {
                IEstwSelection o = (IEstwSelection)obj;
                if (this.EstwGuid.Equals(o.EstwGuid) && this.EstwServer == o.EstwServer &&
                    this.Name == o.Name && this.Nickname == o.Nickname &&
                    this.UserId.Equals(o.UserId))
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Compute a hash code for the objekt.
        /// </summary>
        /// <returns>Some hash code.</returns>
        public override int GetHashCode()
        {
            // Builds one string from the same five fields that Equals compares, which keeps equal
            // objects on equal hash codes. Example: empty Guids with server "A", name "B",
            // nickname "C" hash the text formed from the empty Guid, "A", "B", "C" and the empty
            // Guid again.
            return (this.EstwGuid + this.EstwServer + this.Name + this.Nickname + this.UserId.ToString()).GetHashCode();
        }
        #endregion

        /// <summary>
        /// A visible session is allowed for everyone. A hidden one is allowed only for users listed
        /// in HiddenUsers, and a null list denies everyone. The list works as an allow list despite
        /// its name.
        /// </summary>
        public bool IsAllowed(Guid userId)
        {
            if (m_bIsHidden)
            {
                if (m_HiddenUsers != null)
                {
                    for (int i = 0, n = m_HiddenUsers.Length; i < n; i++)
                    {
                        if (m_HiddenUsers[i].Equals(userId))
                            return true;
                    }
                    return false;
                }
                else
                    return false;
            }
            else
                return true;
        }

        #region ICloneable Member

        /// <summary>
        /// Copies the fields one by one; the array of hidden users stays shared with the source.
        /// </summary>
        public object Clone()
        {
            return new EstwSelection(this);
        }

       #endregion

        #region IEstwSelection Members

        /// <summary>
        /// Each startable ESTW has an unique Guid.
        /// </summary>
        public Guid EstwGuid
        {
            get { return m_guidEstw; }
            set { m_guidEstw = value; }
        }

        /// <summary>
        /// Name of the server according server list (internet).
        /// </summary>
        public string EstwServer
        {
            get { return m_strEstwServer; }
            set { m_strEstwServer = value; }
        }

        /// <summary>
        /// Either user or nickname identifies a client 'estwb'.
        /// </summary>
        public Guid UserId
        {
            get { return m_guidUserId; }
            set 
            {
                // A Guid is a value type, so value.Equals(null) is always false and this exception
                // is never thrown.
                if (value.Equals(null))
                {
                    throw new System.ArgumentNullException("value", strings.ArgumentNullException_Errortext);
                }
                m_guidUserId = value; 
            }
        }

        /// <summary>
        /// Either user or nickname identifies a client 'estwb'.
        /// </summary>
        public string Nickname
        {
            get { return m_Nickname; }
            set { m_Nickname = value; }
        }

        /// <summary>
        /// Title of the 'estwb'.
        /// </summary>
        public string Name
        {
            get { return m_strEstwName; }
            set { m_strEstwName = value; }
        }

        /// <summary>
        /// A Guid array containing all users that may access a game case.
        /// </summary>
        public Guid[] HiddenUsers
        {
            get { return m_HiddenUsers; }
            set { m_HiddenUsers = value; }
        }

        /// <summary>
        /// Checks if a game case is hidden from normal users.
        /// </summary>
        public bool IsHidden
        {
            get { return m_bIsHidden; }
            set { m_bIsHidden = value; }
        }
        #endregion

        #region Member variables

        private Guid m_guidUserId;
        private string m_Nickname;
        private string m_strEstwName;
        private string m_strEstwServer;
        private Guid m_guidEstw;
        private string m_estwKurzbezeichnung;
        private string m_estwPositioningCmd;
        private Guid[] m_HiddenUsers;
        private bool m_bIsHidden;



        #endregion
    }
}
