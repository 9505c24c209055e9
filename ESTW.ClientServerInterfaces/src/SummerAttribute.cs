/*
 * Serializable object attribute that adds a Summer flag to ObjectAttribute. Clone uses a private
 * copy constructor that copies the flag and passes the source's EstwStellbefehl, Stellbefehl and
 * ObjType to SetValues.
 */
using System;
using System.Reflection.Emit;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

[Serializable]
public sealed class SummerAttribute: ObjectAttribute, ISoundAttribute
{
    bool m_Summer = false;

    public SummerAttribute()
    {
    }

    /// <summary>
    /// Takes the interface type, so every value is read through ISoundAttribute members rather than
    /// fields.
    /// </summary>
    private SummerAttribute(ISoundAttribute copyObject)
    {
        m_Summer = copyObject.Summer;
        this.SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);
    }

    public override object Clone()
    {
        return new SummerAttribute(this);
    }

    public bool Summer
    {
        get
        {
            return m_Summer;
        }
        set
        {
            m_Summer = value;
        }
    }
}
