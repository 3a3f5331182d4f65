using System;
using Microsoft.Dss.Core.Attributes;

namespace Phidgets.Robotics.Services.PhidgetAccelerometerBoards
{
    
    /// <summary>
    /// PhidgetAccelerometerBoards State
    /// </summary>
    [DataContract()]
    public class PhidgetAccelerometerBoardsState
    {
        /// <summary>
        /// Starts as an empty array rather than null, so a fresh state has zero devices.
        /// </summary>
        private AccelerometerDeviceInfo[] _devices;

        public PhidgetAccelerometerBoardsState()
        {
            this._devices = new AccelerometerDeviceInfo[0];
        }

        /// <summary>
        /// Gets or sets the list of device
        /// </summary>
        [DataMember()]
        public AccelerometerDeviceInfo[] Devices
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
    /// Phidget Accelerometer Device Info Type
    /// </summary>
    [DataContract()]
    public class AccelerometerDeviceInfo : PhidgetDeviceInfo
    {
        /// <summary>
        /// Gets or sets the axes on the accelerometer device.
        /// </summary>
        [DataMember()]
        public AxisInfo[] Axes;

        /// <summary>
        /// Axes are filled only for an attached board; for a detached one they stay null.
        /// </summary>
        public AccelerometerDeviceInfo(Accelerometer accel)
            : base(accel)
        {
            if (accel.Attached)
            {
                // One entry per board axis in board index order, so AccelerationChange Index
                // addresses this array.
                this.Axes = new AxisInfo[accel.axes.Count];
                for (int i = 0; i < this.Axes.Length; i++)
                {
                    this.Axes[i] = new AxisInfo();
                    // Copies the reading at construction time; later values come only through
                    // AccelerationChange updates.
                    this.Axes[i].Acceleration = accel.axes[i].Acceleration;
                }
            }
        }

        /// <summary>
        /// Parameterless form for deserialization; axes stay null.
        /// </summary>
        public AccelerometerDeviceInfo ()
        {
        }
    }
    
    /// <summary>
    /// Acceleration info for a single axis
    /// </summary>
    [DataContract()]
    public class AxisInfo
    {
        /// <summary>
        /// Gets or sets the current acceleration
        /// </summary>
        [DataMember()]
        public Nullable<double> Acceleration;
    }
}
