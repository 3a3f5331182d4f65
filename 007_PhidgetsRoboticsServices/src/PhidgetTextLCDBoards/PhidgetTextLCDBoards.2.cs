/*
 * Defines the data contracts and message types for a DSS service that manages text LCD boards.
 * State keeps one TextLCDDeviceInfo snapshot per board, recording a row entry per display row plus
 * backlight, cursor, cursor blink and contrast settings. Each Set message names a board by
 * nullable serial number and carries one setting; SetDisplay also carries a row index.
 * PhidgetTextLCDBoardsOperations lists every message the service port accepts, so new operations
 * must be registered there.
 */
using System;
using W3C.Soap;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core;

namespace Phidgets.Robotics.Services.PhidgetTextLCDBoards
{
    #region State
  
    [DataContract]
    public class TextLCDRowInfo
    {
        [DataMember]
        public string displayString;
    }


    [DataContract]
    public class TextLCDDeviceInfo : PhidgetDeviceInfo
    {
        [DataMember]
        public TextLCDRowInfo[] Rows;
        [DataMember]
        public bool? BacklightOn;
        [DataMember]
        public bool? CursorOn;
        [DataMember]
        public bool? CursorBlinkOn;
        [DataMember]
        public int? Contrast;

        /// <summary>
        /// The settings are nullable so that a snapshot can say a value is unknown rather than
        /// reporting a false or zero it never read.
        /// </summary>
        public TextLCDDeviceInfo(TextLCD textlcd)
            : base(textlcd)
        {
            // An attached board gets one row entry per element of its rows collection and its four
            // settings copied; any other board gets null for all of them.
            if (textlcd.Attached == true)
            {
                Rows = new TextLCDRowInfo[textlcd.rows.Count];

                for (int i = 0; i < Rows.Length; i++)
                {
                    Rows[i] = new TextLCDRowInfo();
                }

                BacklightOn = textlcd.Backlight;
                CursorBlinkOn = textlcd.CursorBlink;
                CursorOn = textlcd.Cursor;
                Contrast = textlcd.Contrast;

            }
            else
            {
                Rows = null;

                BacklightOn = null;
                CursorBlinkOn = null;
                CursorOn = null;
                Contrast = null;
            }
        }
        /// <summary>
        /// Produces the same all-null shape as the detached branch above, so an empty snapshot and
        /// a detached board look the same.
        /// </summary>
        public TextLCDDeviceInfo()
        {
            Rows = null;

            BacklightOn = null;
            CursorBlinkOn = null;
            CursorOn = null;
            Contrast = null;
        }
    }

    /// <summary>
    /// PhidgetTextLCDBoards State
    /// </summary>
    [DataContract]
    public class State
    {
        private TextLCDDeviceInfo[] _devices;

        public State()
        {
            // An empty array keeps Devices non-null on a new State; the setter can still replace
            // it with null.
            _devices = new TextLCDDeviceInfo[0];
        }

        [DataMember]
        public TextLCDDeviceInfo[] Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }
    }

    #endregion

    #region Operations Ports

    public class PhidgetTextLCDBoardsOperations : PortSet<
        DsspDefaultLookup,
        DsspDefaultDrop,
        HttpGet,
        Get,
        Replace,
        SelectiveSubscribe,
        Subscribe,
        Attach,
        Detach, 
        SetDisplay,
        SetBacklight,
        SetCursorBlink,
        SetCursor,
        SetContrast
        >
    {

    }

    public class Get : Get<GetRequestType, PortSet<State, Fault>>
    {
    }

    public class Replace : Replace<State, PortSet<DefaultReplaceResponseType, Fault>>
    {
    }

    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
    }

    public class Attach : Update<AttachType, PortSet<DefaultUpdateResponseType, Fault>>
    {
    }

    public class SelectiveSubscribe : Subscribe<SelectiveSubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
    }
    
    /// <summary>
    /// Unlike the interface kit version, this subscribe request has no channel lists, only an
    /// optional serial number (null by default) and attach/detach flags that default to true.
    /// </summary>
    [DataContract]
    public class SelectiveSubscribeRequestType : SubscribeRequestType
    {
        [DataMember]
        public long? SerialNumber = null;
        [DataMember]
        public bool Attach = true;
        [DataMember]
        public bool Detach = true;
    }

    [DataContract]
    public class AttachType
    {
        [DataMember]
        public TextLCDDeviceInfo Device;
    }

    public class Detach : Update<DetachType, PortSet<DefaultUpdateResponseType, Fault>>
    {

    }

    [DataContract]
    public class DetachType
    {
        [DataMember]
        public TextLCDDeviceInfo Device;
    }

    public class SetDisplay : Update<SetDisplayRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {

    }

    /// <summary>
    /// Index selects the display row that DisplayString is meant for, matching the positions in
    /// TextLCDDeviceInfo.Rows.
    /// </summary>
    [DataContract]
    public class SetDisplayRequestType
    {
        [DataMember]
        public long? SerialNumber;

        [DataMember]
        public int Index;

        [DataMember]
        public string DisplayString;
    }

    public class SetBacklight : Update<SetBacklightRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {

    }

    [DataContract]
    public class SetBacklightRequestType
    {
        [DataMember]
        public long? SerialNumber;

        [DataMember]
        public bool BacklightOn;
    }

     public class SetCursorBlink : Update<SetCursorBlinkRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {

    }

    [DataContract]
    public class SetCursorBlinkRequestType
    {
        [DataMember]
        public long? SerialNumber;

        [DataMember]
        public bool CursorBlinkOn;
    }

    public class SetCursor : Update<SetCursorRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {

    }

    [DataContract]
    public class SetCursorRequestType
    {
        [DataMember]
        public long? SerialNumber;

        [DataMember]
        public bool CursorOn;
    }

    public class SetContrast : Update<SetContrastRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {

    }

    /// <summary>
    /// Contrast is a plain int here, while the snapshot holds it as int? so that the value can be
    /// absent when the board is not attached.
    /// </summary>
    [DataContract]
    public class SetContrastRequestType
    {
        [DataMember]
        public long? SerialNumber;

        [DataMember]
        public int Contrast;
    }
    #endregion

}
