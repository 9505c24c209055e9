using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    /// <summary>
    /// No explicit values; Antrieb1 is 0 and is also used for DKW and EKW drives.
    /// </summary>
    public enum Weichenantriebtyp
    {
        /// <summary>
        /// Standardweichenantrieb, auch bei DKW- und EKW
        /// </summary>
        Antrieb1, 
        /// <summary>
        /// DKW Weichenantrieb CD,B
        /// </summary>
        KreuzungCD_B,
        /// <summary>
        /// DKW Weichenantrieb AB_A
        /// </summary>
        KreuzungAB_A
    }

   
}
