/*
 * Kind of transfer data: send, control or answer, numbered 0 to 2.
 */
namespace ESTW.ClientServerInterfaces {
   public enum EstwTransferDataDirection {
      SendData = 0,
      ControlData = 1,
      AnswerData = 2,
   }
}
