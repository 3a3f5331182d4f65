/*
 * Exercise the simulated servo board through the boards service, its test page and the
 * single-servo channel service. Boards open when a selective subscription arrives, either for a
 * given serial or, with a null serial, for any board. SetServo then needs a serial unless exactly
 * one board is open. Position changes made on the Servo objects are expected back both as
 * notifications filtered by serial and servo index and in the service state. Helpers build
 * requests, wait for a board by serial, and flatten page HTML so it can be matched.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Phidgets;
using W3C.Soap;
using Xunit;
using proxy = Phidgets.Robotics.Services.PhidgetServoBoards.Proxy;
using channel = Phidgets.Robotics.Services.PhidgetServo.Proxy;
using ServoState = Phidgets.Robotics.Services.PhidgetServo.ServoState;

namespace PhidgetsRobotics.Tests
{
    public class ServoTests
    {
        const string Boards = "http://schemas.phidgets.com/2006/08/phidgetservoboards.html";
        const string Page = "http://schemas.phidgets.com/2006/09/phidgetservotest.html";
        const string Channel = "http://schemas.phidgets.com/2006/08/phidgetservo.html";

        /// <summary>
        /// Builds a SetServo request without sending it; a null serial leaves the choice of board
        /// to the service.
        /// </summary>
        static proxy.SetServoRequestType Move(long? serial, int index, double position)
        {
            proxy.SetServoRequestType request = new proxy.SetServoRequestType();
            request.SerialNumber = serial;
            request.Index = index;
            request.Position = position;
            return request;
        }

        /// <summary>
        /// Subscribes a new port to one servo index, optionally on one serial, and waits for the
        /// reply. It sets no Attach flag, yet callers still wait for an Attach on the port.
        /// </summary>
        static proxy.PhidgetServoBoardsOperations Subscribe(proxy.PhidgetServoBoardsOperations port, long? serial, int servo)
        {
            proxy.PhidgetServoBoardsOperations notify = new proxy.PhidgetServoBoardsOperations();
            proxy.SelectiveSubscribeRequestType request = new proxy.SelectiveSubscribeRequestType();
            request.SerialNumber = serial;
            request.Servos = new List<int> { servo };
            Host.Result(port.SelectiveSubscribe(request, notify));
            return notify;
        }

        static channel.SetServoPowerRequest Power(double power)
        {
            channel.SetServoPowerRequest request = new channel.SetServoPowerRequest();
            request.TargetPower = power;
            return request;
        }

        /// <summary>
        /// Polls the opened Phidget objects for an attached Servo with this serial, then returns
        /// it; Single throws if more than one opened Servo has that serial.
        /// </summary>
        static Servo Board(int serial)
        {
            Host.Until(delegate { return Phidget.Opened.OfType<Servo>().Any(b => b.SerialNumber == serial && b.Attached); }, "servo board " + serial);
            return Phidget.Opened.OfType<Servo>().Single(b => b.SerialNumber == serial);
        }

        /// <summary>The page with white space removed, so rows read as "&lt;td&gt;2&lt;/td&gt;&lt;td&gt;120&lt;/td&gt;".</summary>
        static string Flat(string html) { return Regex.Replace(html, @"\s+", ""); }

        [Fact]
        public void SelectiveSubscribeOpensBoardAndReportsAttach()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetServoBoardsOperations port = host.Connect<proxy.PhidgetServoBoardsOperations>(host.Create(Boards));
                proxy.PhidgetServoBoardsOperations notify = new proxy.PhidgetServoBoardsOperations();
                proxy.SelectiveSubscribeRequestType request = new proxy.SelectiveSubscribeRequestType();
                request.Servos = new List<int> { 2 };
                Host.Result(port.SelectiveSubscribe(request, notify));

                // The subscription itself opened board 10001, which has four servos.
                proxy.Attach attach = Host.Next<proxy.Attach>(notify);
                Assert.Equal(10001, attach.Body.Device.SerialNumber);

                proxy.State state = Host.Result(port.Get(new GetRequestType()));
                Assert.Equal(4, state.Devices[0].Servos.Length);
                Assert.Contains("<SerialNumber>10001</SerialNumber>", host.Get("/phidgetservoboards"));
            }
        }

        [Fact]
        public void SetServoMovesServoOfOnlyBoardAndIgnoresIndexPastServos()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetServoBoardsOperations port = host.Connect<proxy.PhidgetServoBoardsOperations>(host.Create(Boards));
                Host.Next<proxy.Attach>(Subscribe(port, null, 0));
                Servo board = Host.Board<Servo>();

                Host.Result(port.SetServo(Move(null, 1, 45)));
                Assert.Equal(45, board.servos[1].Position);

                // Index 4 is one past the last of the four servos, and -1 is below the first; both
                // calls succeed and leave every position alone, so only servo 1 reads 45.
                Host.Result(port.SetServo(Move(null, 4, 99)));
                Host.Result(port.SetServo(Move(10001, -1, 99)));
                Assert.Equal(new double[] { 0, 45, 0, 0 }, Enumerable.Range(0, 4).Select(i => board.servos[i].Position));
            }
        }

        [Fact]
        public void SetServoWithoutSerialFaultsUnlessOneBoardIsOpen()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetServoBoardsOperations port = host.Connect<proxy.PhidgetServoBoardsOperations>(host.Create(Boards));
                // No board is open yet, so a null serial faults.
                Assert.IsType<Fault>(Host.Answer(port.SetServo(Move(null, 0, 30))));

                Host.Next<proxy.Attach>(Subscribe(port, 10001, 0));
                Host.Next<proxy.Attach>(Subscribe(port, 10002, 0));
                // Two boards are now open, so a null serial is ambiguous and faults, while naming
                // 10002 below moves only that board's servo 0.
                Assert.IsType<Fault>(Host.Answer(port.SetServo(Move(null, 0, 30))));

                Host.Result(port.SetServo(Move(10002, 0, 30)));
                Assert.Equal(30, Board(10002).servos[0].Position);
                Assert.Equal(0, Board(10001).servos[0].Position);
            }
        }

        [Fact]
        public void PositionChangeUpdatesStateAndReachesMatchingSubscribers()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetServoBoardsOperations port = host.Connect<proxy.PhidgetServoBoardsOperations>(host.Create(Boards));
                // Five listeners: serial wants servo 2 of 10001, any wants servo 2 of any board,
                // other wants servo 1 of any board, second wants servo 2 of 10002, and plain uses
                // an ordinary Subscribe with no filter.
                proxy.PhidgetServoBoardsOperations serial = Subscribe(port, 10001, 2);
                proxy.PhidgetServoBoardsOperations any = Subscribe(port, null, 2);
                proxy.PhidgetServoBoardsOperations other = Subscribe(port, null, 1);
                proxy.PhidgetServoBoardsOperations second = Subscribe(port, 10002, 2);
                proxy.PhidgetServoBoardsOperations plain = new proxy.PhidgetServoBoardsOperations();
                proxy.Subscribe subscribe = new proxy.Subscribe(new SubscribeRequestType());
                subscribe.NotificationPort = plain;
                port.PostUnknownType(subscribe);
                Host.Result(subscribe.ResponsePort);
                Host.Next<proxy.Attach>(serial);
                Host.Next<proxy.Attach>(second);

                // Three changes are made in this order; the checks below look only at the first
                // change each listener receives.
                Board(10001).servos[2].Position = 77;
                Board(10001).servos[1].Position = 11;
                Board(10002).servos[2].Position = 5;

                // The 77 on servo 2 of board 10001 must be the first change for serial, any and
                // plain alike.
                foreach (proxy.PhidgetServoBoardsOperations notify in new[] { serial, any, plain })
                {
                    proxy.ServoChange change = Host.Next<proxy.ServoChange>(notify);
                    Assert.Equal(10001, change.Body.SerialNumber);
                    Assert.Equal(2, change.Body.Index);
                    Assert.Equal(77, change.Body.CurrentPosition);
                }
                // other skips the servo 2 change and first sees servo 1, while second first sees
                // the change on its own board.
                Assert.Equal(1, Host.Next<proxy.ServoChange>(other).Body.Index);
                Assert.Equal(10002, Host.Next<proxy.ServoChange>(second).Body.SerialNumber);
                proxy.State state = Host.Result(port.Get(new GetRequestType()));
                Assert.Equal(77, state.Devices.Single(d => d.SerialNumber == 10001).Servos[2].CurrentPosition);
            }
        }

        [Fact]
        public void ReplaceReplacesState()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetServoBoardsOperations port = host.Connect<proxy.PhidgetServoBoardsOperations>(host.Create(Boards));
                // The replacing state holds one hand-made device with serial 4242, and a later Get
                // must return that device alone.
                proxy.ServoDeviceInfo device = new proxy.ServoDeviceInfo();
                device.SerialNumber = 4242;
                proxy.State state = new proxy.State();
                state.Devices = new proxy.ServoDeviceInfo[] { device };
                proxy.Replace replace = new proxy.Replace(state);
                port.PostUnknownType(replace);
                Host.Result(replace.ResponsePort);

                proxy.State now = Host.Result(port.Get(new GetRequestType()));
                Assert.Equal(4242, Assert.Single(now.Devices).SerialNumber);
            }
        }

        [Fact]
        public void ServoPageShowsBoardAndMovesServo()
        {
            using (Host host = new Host())
            {
                // The page service gets its board on its own; Flat lets the checks ignore the
                // page's whitespace.
                host.Create(Page);
                Servo board = Host.Board<Servo>();
                Host.Until(delegate { return Flat(host.Get("/phidgetservotest")).Contains("<th>Attached</th><td>true</td>"); }, "page shows the board attached");
                board.servos[1].Position = 33;
                Host.Until(delegate { return Flat(host.Get("/phidgetservotest")).Contains("<td>1</td><td>33</td>"); }, "page shows servo 1 at 33");

                // The move2 form post sets servo 2 to 120; the page returned by the post already
                // shows the new position, and so does the board object.
                string page = Flat(host.Post("/phidgetservotest", "operation=move2&motion=120"));
                Assert.Contains("<td>2</td><td>120</td>", page);
                Assert.Equal(120, board.servos[2].Position);
            }
        }

        [Fact]
        public void ChannelFromStateFileMovesItsServoAndReportsPosition()
        {
            using (Host host = new Host())
            {
                // The identifier packs serial and index as 10001 × 100 + 3 = 1000103, so the
                // channel drives servo 3 of board 10001.
                ServoState initial = new ServoState("Arm", 10001 * 100 + 3);
                channel.ServoOperations port = host.Connect<channel.ServoOperations>(host.Create(Channel, Host.StateFile(initial)));
                Servo board = Board(10001);
                Host.Until(delegate { return host.Get("/phidgetservoboards").Contains("<SerialNumber>10001</SerialNumber>"); }, "board in state");

                // Power 120 shows up as position 120 on servo 3; both the board and the channel's
                // reported Position are polled until they reach it.
                Host.Result(port.SetServoPower(Power(120)));
                Host.Until(delegate { return board.servos[3].Position == 120; }, "servo 3 at 120");
                Host.Until(delegate { return Host.Result(port.Get()).Position == 120; }, "channel Position 120");
            }
        }

        [Fact]
        public void UnconfiguredChannelIsConfiguredByOneReplaceOnly()
        {
            using (Host host = new Host())
            {
                channel.ServoOperations port = host.Connect<channel.ServoOperations>(host.Create(Channel));
                // A channel created without a state file reports identifier 0.
                Assert.Equal(0, Host.Result(port.Get()).Identifier);

                channel.ServoState state = new channel.ServoState();
                // Read as serial times 100 plus index, identifier 1 gives serial 0 and index 1;
                // the checks below see servo 1 of the opened board 10001 move to 60.
                state.Identifier = 1;
                state.Name = "Wrist";
                Host.Result(port.Replace(state));
                Servo board = Host.Board<Servo>();
                Host.Until(delegate { return host.Get("/phidgetservoboards").Contains("<SerialNumber>10001</SerialNumber>"); }, "board in state");
                Host.Result(port.SetServoPower(Power(60)));
                Host.Until(delegate { return board.servos[1].Position == 60; }, "servo 1 at 60");

                channel.ServoState other = new channel.ServoState();
                other.Identifier = 2;
                other.Name = "Elbow";
                // Once the channel is configured, a second Replace faults and the name stays
                // Wrist.
                Assert.IsType<Fault>(Host.Answer(port.Replace(other)));
                Assert.Equal("Wrist", Host.Result(port.Get()).Name);
            }
        }
    }
}
