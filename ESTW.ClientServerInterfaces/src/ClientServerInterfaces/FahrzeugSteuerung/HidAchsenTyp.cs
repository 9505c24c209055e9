/*
 * Packs a HID usage page and a usage ID into one uint. The page number shifted left by 8 fills
 * bits 8 to 15, and the axis or control usage fills the low byte, so a value combines both with
 * bitwise OR and splits again with the two masks.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    using System;

    /// <summary>Usage Pages</summary>
    [FlagsAttribute]
    [Serializable]
    public enum HidAchsenTyp : uint
    {

        /// <summary>Gerätespezifisch</summary>
        Unbekannt = 0x00,

        Generic = 0x01 << 8,
        Simulation = 0x02 << 8,
        Led = 0x08 << 8,

        /// <summary>
        /// PageMask is 0xFF00 and AxleMask is 0xFF. For Generic | XAchse = 0x0130, masking gives
        /// 0x0100 (Generic) and 0x30 (XAchse).
        /// </summary>
        PageMask = 0xFF << 8,
        AxleMask = 0xFF,

        Consumer = 0x0C << 8,
        ForceFeedback = 0x0F << 8,

        XAchse = 0x30,
        YAchse = 0x31,
        ZAchse = 0x32,
        RxAchse = 0x33,
        RyAchse = 0x34,
        RzAchse = 0x35,
        Slider = 0x36,
        Dial = 0x37,
        Wheel = 0x38,
        Pov = 0x39,

        Vx = 0x40,
        Vy = 0x41,
        Vz = 0x42,
        Vbrx = 0x43,
        Vbry = 0x44,
        Vbrz = 0x45,
        Vno = 0x46,

        Aileron = 0xB0,
        AileronTrim = 0xB1,
        AntiTorqueControl = 0xB2,
        CollectiveControl = 0xB5,
        DiveBrake = 0xB6,
        Elevator = 0xB8,
        ElevatorTrim = 0xB9,
        Rudder = 0xBA,
        Trottle = 0xBB,
        ToeBrake = 0xBF,
        WingFlaps = 0xC3,
        Accelerator = 0xC4,
        Brake = 0xC5,
        Clutch = 0xC6,
        Shifter = 0xC7,
        Steering = 0xC8,
        TurretDirection = 0xC9,
        BarrelElevation = 0xCA,
        DivePlane = 0xCB,
        Ballast = 0xCC,
        BicycleCrank = 0xCD,
        HandleBars = 0xCE,
        FrontBrake = 0xCF,
        RearBrake = 0xD0,

        /// <summary>
        /// The LED times reuse the low-byte values 0x42 to 0x46 of Vz to Vno, so only the page bits
        /// tell them apart.
        /// </summary>
        FlashOnTime = 0x42,
        SlowBlinkOnTime = 0x43,
        SlowBlinkOffTime = 0x44,
        FastBlinkOnTime = 0x45,
        FastBlinkOffTime = 0x46,
    }

}
