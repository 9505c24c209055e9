/*
 * Base contract for configured providers: settable Name, Stellbefehl and EstwStellbefehl strings,
 * which every interface that extends it inherits.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IDataProvider
    {
        string Name
        {
            get;
            set;
        }

        string Stellbefehl
        {
            get;
            set;
        }

        string EstwStellbefehl
        {
            get;
            set;
        }
    }
}
