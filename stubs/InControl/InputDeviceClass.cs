// Stand-in for the input library's device classes (InControl.InputDeviceClass).
namespace InControl
{
    public enum InputDeviceClass { Unknown, Controller, Keyboard, Mouse }
}
