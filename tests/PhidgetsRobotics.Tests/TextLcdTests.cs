/*
 * Exercise the simulated text LCD through the boards service and its test page. The Open helper
 * creates the service, subscribes with Attach for an optional serial and checks that LCD 30001
 * attaches. Each test then sends display or setting commands and compares the LCD object with the
 * service state. Commands without a serial go to the only open LCD, and they fault when none is
 * open.
 */
using System.Text.RegularExpressions;
using Microsoft.Dss.ServiceModel.Dssp;
using Phidgets;
using W3C.Soap;
using Xunit;
using proxy = Phidgets.Robotics.Services.PhidgetTextLCDBoards.Proxy;

namespace PhidgetsRobotics.Tests
{
    public class TextLcdTests
    {
        const string Boards = "http://schemas.phidgets.com/2006/08/phidgettextlcdboards.html";
        const string Page = "http://schemas.phidgets.com/2006/09/phidgettextlcdtest.html";

        /// <summary>
        /// Creates the boards service and subscribes with Attach so the LCD opens, then blocks
        /// until its Attach names serial 30001; the notification port is then dropped, and only the
        /// service port is returned.
        /// </summary>
        static proxy.PhidgetTextLCDBoardsOperations Open(Host host, long? serial)
        {
            proxy.PhidgetTextLCDBoardsOperations port = host.Connect<proxy.PhidgetTextLCDBoardsOperations>(host.Create(Boards));
            proxy.PhidgetTextLCDBoardsOperations notify = new proxy.PhidgetTextLCDBoardsOperations();
            proxy.SelectiveSubscribeRequestType request = new proxy.SelectiveSubscribeRequestType();
            request.SerialNumber = serial;
            request.Attach = true;
            Host.Result(port.SelectiveSubscribe(request, notify));
            Assert.Equal(30001, Host.Next<proxy.Attach>(notify).Body.Device.SerialNumber);
            return port;
        }

        /// <summary>
        /// Builds a SetDisplay request for one row without sending it; a null serial means the only
        /// open LCD.
        /// </summary>
        static proxy.SetDisplayRequestType Display(long? serial, int index, string text)
        {
            proxy.SetDisplayRequestType request = new proxy.SetDisplayRequestType();
            request.SerialNumber = serial;
            request.Index = index;
            request.DisplayString = text;
            return request;
        }

        [Fact]
        public void SelectiveSubscribeOpensLcdAndStateShowsRowsAndSettings()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetTextLCDBoardsOperations port = Open(host, null);

                // A freshly opened LCD has two rows and the backlight off, and the XML shows
                // contrast 0.
                proxy.TextLCDDeviceInfo device = Host.Result(port.Get(new GetRequestType())).Devices[0];
                Assert.Equal(2, device.Rows.Length);
                Assert.Equal(false, device.BacklightOn);
                string xml = host.Get("/phidgettextlcdboards");
                Assert.Contains("<SerialNumber>30001</SerialNumber>", xml);
                Assert.Contains("<Contrast>0</Contrast>", xml);
            }
        }

        [Fact]
        public void SetDisplayWritesRowOfLcdOrOfOnlyLcd()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetTextLCDBoardsOperations port = Open(host, 30001);
                TextLCD board = Host.Board<TextLCD>();

                // The first write names the serial and the second relies on there being one LCD;
                // each lands on its own row, and row 1 shows in the state as well.
                Host.Result(port.SetDisplay(Display(30001, 1, "Hi")));
                Host.Result(port.SetDisplay(Display(null, 0, "Yo")));

                Assert.Equal("Yo", board.rows[0].DisplayString);
                Assert.Equal("Hi", board.rows[1].DisplayString);
                // The state row exposes its text through the lower-case displayString member.
                Assert.Equal("Hi", Host.Result(port.Get(new GetRequestType())).Devices[0].Rows[1].displayString);
            }
        }

        [Fact]
        public void SettingsReachBoardAndState()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetTextLCDBoardsOperations port = Open(host, 30001);
                TextLCD board = Host.Board<TextLCD>();

                // Backlight and cursor blink leave the serial null, while cursor and contrast name
                // 30001, so both ways of picking the board are covered.
                proxy.SetBacklightRequestType backlight = new proxy.SetBacklightRequestType();
                backlight.BacklightOn = true;
                proxy.SetCursorRequestType cursor = new proxy.SetCursorRequestType();
                cursor.SerialNumber = 30001;
                cursor.CursorOn = true;
                proxy.SetCursorBlinkRequestType blink = new proxy.SetCursorBlinkRequestType();
                blink.CursorBlinkOn = true;
                proxy.SetContrastRequestType contrast = new proxy.SetContrastRequestType();
                contrast.SerialNumber = 30001;
                contrast.Contrast = 200;
                Host.Result(port.SetBacklight(backlight));
                Host.Result(port.SetCursor(cursor));
                Host.Result(port.SetCursorBlink(blink));
                Host.Result(port.SetContrast(contrast));

                Assert.True(board.Backlight && board.Cursor && board.CursorBlink);
                Assert.Equal(200, board.Contrast);
                proxy.TextLCDDeviceInfo device = Host.Result(port.Get(new GetRequestType())).Devices[0];
                Assert.True(device.BacklightOn == true && device.CursorOn == true && device.CursorBlinkOn == true);
                Assert.Equal(200, device.Contrast);
            }
        }

        [Fact]
        public void CommandsWithoutSerialFaultWhenNoLcdIsOpen()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetTextLCDBoardsOperations port = host.Connect<proxy.PhidgetTextLCDBoardsOperations>(host.Create(Boards));

                // With no LCD open, each of the five commands without a serial faults.
                Assert.IsType<Fault>(Host.Answer(port.SetDisplay(Display(null, 0, "x"))));
                Assert.IsType<Fault>(Host.Answer(port.SetBacklight(new proxy.SetBacklightRequestType())));
                Assert.IsType<Fault>(Host.Answer(port.SetCursor(new proxy.SetCursorRequestType())));
                Assert.IsType<Fault>(Host.Answer(port.SetCursorBlink(new proxy.SetCursorBlinkRequestType())));
                Assert.IsType<Fault>(Host.Answer(port.SetContrast(new proxy.SetContrastRequestType())));
            }
        }

        [Fact]
        public void TextLcdPageShowsLcdAndWritesRow()
        {
            using (Host host = new Host())
            {
                host.Create(Page);
                TextLCD board = Host.Board<TextLCD>();
                // Polls until the page shows the LCD attached with an empty row 1, so the post
                // below meets a board that is ready.
                Host.Until(delegate
                {
                    string shown = Regex.Replace(host.Get("/phidgettextlcdtest"), @"\s+", "");
                    return shown.Contains("<th>Attached</th><td>true</td>") && shown.Contains("<td>1</td><td></td>");
                }, "page shows the LCD attached with its rows");

                // The display1 form post writes Hello to row 1, which is seen both in the returned
                // page and on the board object.
                string page = Regex.Replace(host.Post("/phidgettextlcdtest", "operation=display1&display=Hello"), @"\s+", "");
                Assert.Contains("<td>1</td><td>Hello</td>", page);
                Assert.Equal("Hello", board.rows[1].DisplayString);
            }
        }
    }
}
