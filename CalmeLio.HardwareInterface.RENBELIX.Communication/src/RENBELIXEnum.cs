/*
 * Numeric codes carried in panel messages. Each value is a digit parsed from message text and
 * cast, or sent back as its number. LED numbering starts at 1, and OnlineStatus is tracked locally
 * rather than sent by the panel.
 */
using System;

namespace CalmeLio.HardwareInterface.RENBELIX.Communication
{
    public enum ArmMode
    {
        Away = 0,
        Stay = 1,
        AwayNoDelay = 2,
        StayNoDelay = 3
    }

    public enum BaudRate
    {
        b_9600=0,
        b_19200=1,
        b_38400=2,
        b_57600=3,
        b_115200=4
    }

    public enum CurorType
    {
        Off=0,
        Normal=1,
        Block=2
    }

    public enum LED
    {
        Ready=1,
        Armed=2,
        Memory=3,
        Bypass=4,
        Trouble=5,
        Program=6,
        Fire=7,
        Backlight=8,
        AC=9
    }

    public enum LEDStatus
    {
        Off=0,
        On=1,
        Flashing=2
    }

    public enum OnlineStatus
    {
        Unknown= 0,
        Online = 1,
        Offline = 2
    }
}
