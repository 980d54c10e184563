// Stand-in for the input simulator, which injects key presses and clicks into the Windows
// desktop's input queue: there is no such desktop here, so each key press or click writes one
// line to standard output instead, with the key's code.
namespace WindowsInput.Native
{
    /// <summary>
    /// The Windows virtual-key codes; the project only casts Keys values to it.
    /// </summary>
    public enum VirtualKeyCode
    {
    }
}

namespace WindowsInput
{
    using System;
    using Native;

    public class InputSimulator
    {
        public InputSimulator()
        {
            Keyboard = new KeyboardSimulator();
            Mouse = new MouseSimulator();
        }

        public KeyboardSimulator Keyboard { get; private set; }

        public MouseSimulator Mouse { get; private set; }
    }

    public class KeyboardSimulator
    {
        public void KeyPress(VirtualKeyCode keyCode)
        {
            Console.WriteLine("KeyPress 0x{0:X2}", (int) keyCode);
        }
    }

    public class MouseSimulator
    {
        public void LeftButtonClick()
        {
            Console.WriteLine("LeftButtonClick");
        }
    }
}
