// Stand-in for the sensor's motor and LED driver: the motor is a device, so each call writes
// one line with its value to standard output instead.
using System;

public enum KinectLEDStatus
{
    Off,
    Green,
    Red,
    Yellow,
    BlinkingGreen,
    BlinkingRedYellow
}

public class KinectMotor
{
    public void SetLED(KinectLEDStatus status)
    {
        Console.WriteLine("SetLED " + status);
    }

    public void SetTilt(sbyte angle)
    {
        Console.WriteLine("SetTilt " + angle);
    }
}
