/*
 * Object attribute that adds one readable and writable Summer flag.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;

public interface ISoundAttribute : IObjektAttribut 
{
   bool Summer {
      get;
      set;
   }      
}
