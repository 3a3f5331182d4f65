using System;
using Microsoft.Dss.Core.Attributes;

namespace Phidgets.Robotics.Services.PhidgetServoBoards
{
    /// <summary>
    /// State for ServoBoard
    /// </summary>
    [DataContract()]
    public class State
    {
        /// <summary>
        /// Starts as an empty array rather than null, so a fresh state serializes and enumerates as
        /// zero devices.
        /// </summary>
        private ServoDeviceInfo[] _devices;

        public State()
        {
            this._devices = new ServoDeviceInfo[0];
        }

        /// <summary>
        /// Gets or sets the list of device
        /// </summary>
        [DataMember()]
        public ServoDeviceInfo[] Devices
        {
            get
            {
                return this._devices;
            }
            set
            {
                this._devices = value;
            }
        }
    }

    /// <summary>
    /// ServoBoard Device Info Type
    /// </summary>
    [DataContract()]
    public class ServoDeviceInfo : PhidgetDeviceInfo
    {
        [DataMember()]
        public ServoInfo[] Servos;

        /// <summary>
        /// Servo entries exist only for an attached board; each starts with both positions null
        /// until a change arrives.
        /// </summary>
        public ServoDeviceInfo(Servo servo)
            : base(servo)
        {
            if (servo.Attached)
            {
                // One entry per servo reported by the board, in board index order, so the Index in
                // change and set requests addresses this array.
                this.Servos = new ServoInfo[servo.servos.Count];
                for (int i = 0; i < this.Servos.Length; i++)
                {
                    this.Servos[i] = new ServoInfo();
                }
            }
            else
            {
                // A detached board reports null servos, not an empty array, so readers must check
                // for null.
                this.Servos = null;
            }
        }

        /// <summary>
        /// Parameterless form for deserialization; servos stay null.
        /// </summary>
        public ServoDeviceInfo()
        {
            this.Servos = null;
        }
    }

    /// <summary>
    /// ServoInfo
    /// </summary>
    [DataContract()]
    public class ServoInfo
    {
        /// <summary>
        /// Gets or sets the current position
        /// </summary>
        [DataMember()]
        public double? CurrentPosition;

        /// <summary>
        /// Gets or sets the target position
        /// </summary>
        public double? TargetPosition;
    }
}
