/*
 * Five serializable states numbered 0 to 4; NichtImBereich is the default.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public enum ZuglenkungState { NichtImBereich, ImBereichMitSteuerdaten, ImBereichOhneSteuerdaten, ImBereichAbbruch, ImBereichWartenOderDispohalt }
}
