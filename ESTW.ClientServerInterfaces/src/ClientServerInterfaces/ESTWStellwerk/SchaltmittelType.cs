/*
 * Serializable, with Entkupplungsgleis = 0 as the default and Servo = 1.
 */
using System;

using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public  enum SchaltmittelType { Entkupplungsgleis, Servo }
}
