// Stands in for the Phidget21 device library (simulated boards, no hardware): event arguments and handlers.
namespace Phidgets.Events
{
    public delegate void AttachEventHandler(object sender, AttachEventArgs e);
    public delegate void DetachEventHandler(object sender, DetachEventArgs e);
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
    public delegate void InputChangeEventHandler(object sender, InputChangeEventArgs e);
    public delegate void OutputChangeEventHandler(object sender, OutputChangeEventArgs e);
    public delegate void SensorChangeEventHandler(object sender, SensorChangeEventArgs e);
    public delegate void PositionChangeEventHandler(object sender, PositionChangeEventArgs e);
    public delegate void EncoderPositionChangeEventHandler(object sender, EncoderPositionChangeEventArgs e);
    public delegate void AccelerationChangeEventHandler(object sender, AccelerationChangeEventArgs e);
    public delegate void VelocityChangeEventHandler(object sender, VelocityChangeEventArgs e);

    public class AttachEventArgs : System.EventArgs { }
    public class DetachEventArgs : System.EventArgs { }
    public class ErrorEventArgs : System.EventArgs { }

    public class InputChangeEventArgs : System.EventArgs
    {
        public InputChangeEventArgs(int index, bool value) { Index = index; Value = value; }
        public int Index { get; private set; }
        public bool Value { get; private set; }
    }

    public class OutputChangeEventArgs : System.EventArgs
    {
        public OutputChangeEventArgs(int index, bool value) { Index = index; Value = value; }
        public int Index { get; private set; }
        public bool Value { get; private set; }
    }

    public class SensorChangeEventArgs : System.EventArgs
    {
        public SensorChangeEventArgs(int index, int value) { Index = index; Value = value; }
        public int Index { get; private set; }
        public int Value { get; private set; }
    }

    public class PositionChangeEventArgs : System.EventArgs
    {
        public PositionChangeEventArgs(int index, double position) { Index = index; Position = position; }
        public int Index { get; private set; }
        public double Position { get; private set; }
    }

    /// <summary>PositionChange is the step in counts.</summary>
    public class EncoderPositionChangeEventArgs : System.EventArgs
    {
        public EncoderPositionChangeEventArgs(int index, int positionChange) { Index = index; PositionChange = positionChange; }
        public int Index { get; private set; }
        public int PositionChange { get; private set; }
    }

    public class AccelerationChangeEventArgs : System.EventArgs
    {
        /// <summary>
        /// Only the axis index is carried here, unlike Phidget21, whose arguments also give the new
        /// acceleration; a handler reads it from axes[Index], which SimulateAcceleration sets
        /// before raising.
        /// </summary>
        public AccelerationChangeEventArgs(int index) { Index = index; }
        public int Index { get; private set; }
    }

    public class VelocityChangeEventArgs : System.EventArgs
    {
        public VelocityChangeEventArgs(int index, double velocity) { Index = index; Velocity = velocity; }
        public int Index { get; private set; }
        public double Velocity { get; private set; }
    }
}
