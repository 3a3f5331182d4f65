// Stands in for the Phidget21 device library (simulated boards, no hardware): the common board base,
// its channel collections and the Phidget21 namespace.
using System.Collections.Generic;
using System.Threading;
using Phidgets.Events;

namespace Phidget21
{
    /// <summary>Only here so the namespace exists for `using Phidget21;`.</summary>
    public static class Phidget21Library { }
}

namespace Phidgets
{
    /// <summary>
    /// A simulated board. open() attaches it with the type's default serial, open(serial) with that
    /// serial; Attach follows on a thread-pool thread. Events raised by writes and Simulate* calls
    /// come synchronously on the caller's thread, and only while the board is attached.
    /// </summary>
    public class Phidget
    {
        static readonly List<Phidget> opened = new List<Phidget>();

        readonly int defaultSerial;
        readonly object gate = new object();
        int openCount;
        bool isOpen;
        volatile bool attached;

        protected Phidget(string type, string name, int version, int defaultSerial)
        {
            Type = type;
            Name = name;
            Version = version;
            this.defaultSerial = defaultSerial;
            SerialNumber = -1;
            Label = "";
        }

        public string Type { get; private set; }
        public string Name { get; private set; }
        public string Label { get; private set; }
        public int SerialNumber { get; private set; }
        public int Version { get; private set; }
        public bool Attached { get { return attached; } }

        public event AttachEventHandler Attach;
        public event DetachEventHandler Detach;
        public event ErrorEventHandler Error;

        /// <summary>TEST HOOK: boards opened and not closed, in open order (a copy).</summary>
        public static IList<Phidget> Opened
        {
            get { lock (opened) return new List<Phidget>(opened); }
        }

        public void open()
        {
            open(defaultSerial);
        }

        public void open(int serial)
        {
            int ticket;
            lock (gate)
            {
                SerialNumber = serial;
                isOpen = true;
                ticket = ++openCount;
            }
            lock (opened) if (!opened.Contains(this)) opened.Add(this);
            ThreadPool.QueueUserWorkItem(delegate
            {
                lock (gate)
                {
                    if (!isOpen || ticket != openCount || attached) return;
                    attached = true;
                }
                AttachEventHandler h = Attach;
                if (h != null) h(this, new AttachEventArgs());
            });
        }

        public void close()
        {
            bool wasAttached;
            lock (gate)
            {
                wasAttached = attached;
                attached = false;
                isOpen = false;
                openCount++;
            }
            lock (opened) opened.Remove(this);
            DetachEventHandler h = Detach;
            if (wasAttached && h != null) h(this, new DetachEventArgs());
        }
    }

    /// <summary>A board's fixed set of channels (servos, sensors, rows, axes, motors).</summary>
    public class PhidgetChannels<T>
    {
        readonly T[] items;
        internal PhidgetChannels(T[] items) { this.items = items; }
        public int Count { get { return items.Length; } }
        public T this[int index] { get { return items[index]; } }
    }

    /// <summary>Digital inputs: read-only to callers, set by the board's SimulateInput.</summary>
    public class DigitalInputs
    {
        internal readonly bool[] states;
        internal DigitalInputs(int count) { states = new bool[count]; }
        public int Count { get { return states.Length; } }
        public bool this[int index] { get { return states[index]; } }
    }

    /// <summary>Digital outputs: a write switches the output and the board reports it.</summary>
    public class DigitalOutputs
    {
        readonly bool[] states;
        readonly InterfaceKit board;
        internal DigitalOutputs(InterfaceKit board, int count) { this.board = board; states = new bool[count]; }
        public int Count { get { return states.Length; } }
        public bool this[int index]
        {
            get { return states[index]; }
            set { states[index] = value; board.OnOutputWritten(index, value); }
        }
    }

    /// <summary>Encoder counts; a write sets the count (no event, as on the board).</summary>
    public class EncoderCounts
    {
        internal readonly int[] counts;
        internal EncoderCounts(int count) { counts = new int[count]; }
        public int Count { get { return counts.Length; } }
        public int this[int index] { get { return counts[index]; } set { counts[index] = value; } }
    }
}
