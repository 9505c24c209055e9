namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// Returns the picture of a locomotive, looked up by its name.
    /// </summary>
    public interface ITransferLok
    {
        /// <summary>
        /// Gets all the lokPictureBytes bytes.
        /// </summary>
        /// <returns>The lok picture bytes.</returns>
        byte[] GetLokPicture(string strLokName);
    }
}
