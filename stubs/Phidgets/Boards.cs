// Stands in for the Phidget21 device library (simulated boards, no hardware): the six board types.
// Inputs change only through the Simulate* test hooks, which raise the event the real board would.
using Phidgets.Events;

namespace Phidgets
{
    public class Servo : Phidget
    {
        public Servo() : base("PhidgetServo", "Phidget Servo Controller 4-motor", 313, 10001)
        {
            ServoChannel[] s = new ServoChannel[4];
            for (int i = 0; i < s.Length; i++) s[i] = new ServoChannel(this, i);
            servos = new PhidgetChannels<ServoChannel>(s);
        }

        public readonly PhidgetChannels<ServoChannel> servos;
        public event PositionChangeEventHandler PositionChange;

        internal void OnPositionWritten(int index, double position)
        {
            PositionChangeEventHandler h = PositionChange;
            if (Attached && h != null) h(this, new PositionChangeEventArgs(index, position));
        }
    }

    public class ServoChannel
    {
        readonly Servo board;
        readonly int index;
        double position;
        internal ServoChannel(Servo board, int index) { this.board = board; this.index = index; }

        /// <summary>A write moves the servo; the board reports the new position.</summary>
        public double Position
        {
            get { return position; }
            // Reads and writes work here while the board is detached, with only the event
            // withheld; Phidget21 instead throws a PhidgetException when a detached board's
            // properties are used.
            set { position = value; board.OnPositionWritten(index, value); }
        }
    }

    public class InterfaceKit : Phidget
    {
        public InterfaceKit() : base("PhidgetInterfaceKit", "Phidget InterfaceKit 8/16/16", 826, 20001)
        {
            inputs = new DigitalInputs(16);
            outputs = new DigitalOutputs(this, 16);
            SensorChannel[] s = new SensorChannel[8];
            for (int i = 0; i < s.Length; i++) s[i] = new SensorChannel();
            sensors = new PhidgetChannels<SensorChannel>(s);
        }

        public readonly DigitalInputs inputs;
        public readonly DigitalOutputs outputs;
        public readonly PhidgetChannels<SensorChannel> sensors;
        public event InputChangeEventHandler InputChange;
        public event OutputChangeEventHandler OutputChange;
        public event SensorChangeEventHandler SensorChange;

        internal void OnOutputWritten(int index, bool value)
        {
            OutputChangeEventHandler h = OutputChange;
            if (Attached && h != null) h(this, new OutputChangeEventArgs(index, value));
        }

        /// <summary>TEST HOOK: a digital input changes on the board.</summary>
        public void SimulateInput(int index, bool value)
        {
            inputs.states[index] = value;
            InputChangeEventHandler h = InputChange;
            if (Attached && h != null) h(this, new InputChangeEventArgs(index, value));
        }

        /// <summary>TEST HOOK: an analog sensor reads value (0..1000); RawValue is the 12-bit reading it scales from.</summary>
        public void SimulateSensor(int index, int value)
        {
            sensors[index].Value = value;
            sensors[index].RawValue = (value * 4095 + 500) / 1000;
            SensorChangeEventHandler h = SensorChange;
            if (Attached && h != null) h(this, new SensorChangeEventArgs(index, value));
        }
    }

    public class SensorChannel
    {
        public int Value { get; internal set; }
        public int RawValue { get; internal set; }
    }

    public class TextLCD : Phidget
    {
        public TextLCD() : base("PhidgetTextLCD", "Phidget TextLCD 2x20", 123, 30001)
        {
            rows = new PhidgetChannels<TextLCDRow>(new TextLCDRow[] { new TextLCDRow(), new TextLCDRow() });
        }

        public readonly PhidgetChannels<TextLCDRow> rows;
        public bool Backlight { get; set; }
        public bool Cursor { get; set; }
        public bool CursorBlink { get; set; }
        /// <summary>
        /// These settings are only stored in this stub and never reach a display, while Phidget21
        /// applies them to the board.
        /// </summary>
        public int Contrast { get; set; }
    }

    public class TextLCDRow
    {
        string text = "";
        public string DisplayString { get { return text; } set { text = value ?? ""; } }
    }

    public class Encoder : Phidget
    {
        public Encoder() : base("PhidgetEncoder", "Phidget Encoder 1-encoder 4-input", 110, 40001)
        {
            encoders = new EncoderCounts(1);
            inputs = new DigitalInputs(4);
        }

        public readonly EncoderCounts encoders;
        public readonly DigitalInputs inputs;
        public event InputChangeEventHandler InputChange;
        public event EncoderPositionChangeEventHandler PositionChange;

        /// <summary>TEST HOOK: the encoder turns by change counts.</summary>
        public void SimulateMove(int index, int change)
        {
            encoders.counts[index] += change;
            EncoderPositionChangeEventHandler h = PositionChange;
            if (Attached && h != null) h(this, new EncoderPositionChangeEventArgs(index, change));
        }

        /// <summary>TEST HOOK: a digital input changes on the board.</summary>
        public void SimulateInput(int index, bool value)
        {
            inputs.states[index] = value;
            InputChangeEventHandler h = InputChange;
            if (Attached && h != null) h(this, new InputChangeEventArgs(index, value));
        }
    }

    public class Accelerometer : Phidget
    {
        public Accelerometer() : base("PhidgetAccelerometer", "Phidget Accelerometer 3-axis", 100, 50001)
        {
            axes = new PhidgetChannels<AccelerometerAxis>(new AccelerometerAxis[] { new AccelerometerAxis(), new AccelerometerAxis(), new AccelerometerAxis() });
        }

        public readonly PhidgetChannels<AccelerometerAxis> axes;
        public event AccelerationChangeEventHandler AccelerationChange;

        /// <summary>TEST HOOK: the board measures value (in g) on axis.</summary>
        public void SimulateAcceleration(int axis, double value)
        {
            axes[axis].Acceleration = value;
            AccelerationChangeEventHandler h = AccelerationChange;
            if (Attached && h != null) h(this, new AccelerationChangeEventArgs(axis));
        }
    }

    public class AccelerometerAxis
    {
        public double Acceleration { get; internal set; }
    }

    public class MotorControl : Phidget
    {
        public MotorControl() : base("PhidgetMotorControl", "Phidget Motor Controller 2-motor 4-input", 110, 60001)
        {
            motors = new PhidgetChannels<MotorChannel>(new MotorChannel[] { new MotorChannel(this, 0), new MotorChannel(this, 1) });
            inputs = new DigitalInputs(4);
        }

        public readonly PhidgetChannels<MotorChannel> motors;
        public readonly DigitalInputs inputs;
        public event InputChangeEventHandler InputChange;
        public event VelocityChangeEventHandler VelocityChange;

        internal void OnVelocityWritten(int index, double velocity)
        {
            VelocityChangeEventHandler h = VelocityChange;
            if (Attached && h != null) h(this, new VelocityChangeEventArgs(index, velocity));
        }

        /// <summary>TEST HOOK: a digital input changes on the board.</summary>
        public void SimulateInput(int index, bool value)
        {
            inputs.states[index] = value;
            InputChangeEventHandler h = InputChange;
            if (Attached && h != null) h(this, new InputChangeEventArgs(index, value));
        }
    }

    public class MotorChannel
    {
        readonly MotorControl board;
        readonly int index;
        double velocity;
        internal MotorChannel(MotorControl board, int index) { this.board = board; this.index = index; }

        /// <summary>A write sets the motor speed (-100..100); the board reports the new velocity.</summary>
        public double Velocity
        {
            get { return velocity; }
            set { velocity = value; board.OnVelocityWritten(index, value); }
        }

        public double Acceleration { get; set; }
    }
}
