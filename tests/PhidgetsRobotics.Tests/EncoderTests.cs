/*
 * Exercises the encoder board service and the generic encoder and contact-sensor services that run
 * on top of it. Each test starts its own Host runtime, creates services by contract identifier and
 * talks to them through proxy ports. Replies and notifications arrive asynchronously, so
 * Host.Result, Host.Next, Host.Empty and Host.Until turn them into blocking checks with a
 * five-second limit. Boards are simulated: Host.Board finds the last attached Encoder a service
 * opened, and SimulateMove and SimulateInput produce the changes the services must report.
 * Disposing the Host stops the runtime and closes the boards, so no test leaves state behind for
 * the next one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Phidgets;
using W3C.Soap;
using Xunit;
using proxy = Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy;
using contact = Microsoft.Robotics.Services.ContactSensor.Proxy;
using generic = Microsoft.Robotics.Services.Encoder.Proxy;

namespace PhidgetsRobotics.Tests
{
    public class EncoderTests
    {
        /// <summary>
        /// Contract identifiers passed to Host.Create: the board service, its test page, the
        /// per-channel generic encoder service and the digital-input contact sensor service.
        /// </summary>
        const string Boards = "http://schemas.phidgets.com/2006/08/phidgetencoderboards.html";
        const string Page = "http://schemas.phidgets.com/2006/09/phidgetencodertest.html";
        const string Channel = "http://schemas.phidgets.com/2006/08/phidgetencoder.html";
        const string DigitalInput = "http://schemas.phidgets.com/2006/08/phidgetdigitalinput.html";

        /// <summary>
        /// Sends a SelectiveSubscribe with Attach set and the given encoder and input indices, then
        /// blocks until it succeeds; a Fault fails the test inside Host.Result. Notifications then
        /// arrive on the fresh port it returns. A null serial subscribes to whichever board the
        /// service opens, and a given serial subscribes to that board only, as the routing tests
        /// below show.
        /// </summary>
        static proxy.PhidgetEncoderBoardsOperations Subscribe(proxy.PhidgetEncoderBoardsOperations port, long? serial, int[] encoders, int[] inputs)
        {
            proxy.PhidgetEncoderBoardsOperations notify = new proxy.PhidgetEncoderBoardsOperations();
            proxy.SelectiveSubscribeRequestType request = new proxy.SelectiveSubscribeRequestType();
            request.SerialNumber = serial;
            request.Attach = true;
            request.Encoders = new List<int>(encoders);
            request.Inputs = new List<int>(inputs);
            Host.Result(port.SelectiveSubscribe(request, notify));
            return notify;
        }

        /// <summary>
        /// Every call sends a new Get and returns a new snapshot, which is why the polling loops
        /// below call it again on each round.
        /// </summary>
        static proxy.PhidgetEncoderBoardsState State(proxy.PhidgetEncoderBoardsOperations port)
        {
            return Host.Result(port.Get(new GetRequestType()));
        }

        [Fact]
        public void SelectiveSubscribeOpensBoardAndReportsAttach()
        {
            using (Host host = new Host())
            {
                // Create returns the new service's address, and Connect gives a proxy port set for
                // posting to it.
                proxy.PhidgetEncoderBoardsOperations port = host.Connect<proxy.PhidgetEncoderBoardsOperations>(host.Create(Boards));
                proxy.PhidgetEncoderBoardsOperations notify = Subscribe(port, null, new int[] { 0 }, new int[0]);

                // The attach notification reaches notify because the request set Attach; the first
                // board opened without a serial is expected to be 40001.
                proxy.Attach attach = Host.Next<proxy.Attach>(notify);
                Assert.Equal(40001, attach.Body.Device.SerialNumber);

                // The state is polled rather than read once, so the check does not depend on the
                // device entering the state before the attach notification arrives.
                Host.Until(() => State(port).Devices.Length == 1, "device in state");
                proxy.EncoderDeviceInfo device = State(port).Devices[0];
                // Only encoder 0 was named in the subscription, yet the device entry lists one
                // encoder and four digital inputs, and the service's web page shows the same
                // serial.
                Assert.Single(device.Encoders);
                Assert.Equal(4, device.Inputs.Length);
                Assert.Contains("<SerialNumber>40001</SerialNumber>", host.Get("/phidgetencoderboards"));

                // Boards opened back to back attach close together; each one stays in the state.
                long[] serials = { 111, 222, 333 };
                // ToList forces the Select to post all three subscribes before any answer is
                // awaited. Until then requires each serial to appear exactly once, so a lost or
                // duplicated device entry fails the test.
                foreach (PortSet<SubscribeResponseType, Fault> answer in serials.Select(serial => port.SelectiveSubscribe(new proxy.SelectiveSubscribeRequestType { SerialNumber = serial }, notify)).ToList())
                    Host.Result(answer);
                Host.Until(() => serials.All(serial => State(port).Devices.Count(d => d.SerialNumber == serial) == 1), "every board in state once");
            }
        }

        [Fact]
        public void MovementAndInputsReachTheirTopicSubscribers()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetEncoderBoardsOperations port = host.Connect<proxy.PhidgetEncoderBoardsOperations>(host.Create(Boards));
                // bySerial receives only encoder 0 changes from board 40001, and anyBoard receives
                // only input 2 changes from any board.
                proxy.PhidgetEncoderBoardsOperations bySerial = Subscribe(port, 40001, new int[] { 0 }, new int[0]);
                proxy.PhidgetEncoderBoardsOperations anyBoard = Subscribe(port, null, new int[0], new int[] { 2 });
                Host.Until(() => State(port).Devices.Length == 1, "device in state");
                Encoder board = Host.Board<Encoder>();

                // Moving from 0 by 5 gives position (Value) 5 and delta (Change) 5; the later move
                // by -2 gives 5 - 2 = 3.
                board.SimulateMove(0, 5);
                proxy.EncoderChange change = Host.Next<proxy.EncoderChange>(bySerial);
                Assert.Equal(5, change.Body.Value);
                Assert.Equal(5, change.Body.Change);
                board.SimulateInput(2, true);
                proxy.InputChange input = Host.Next<proxy.InputChange>(anyBoard);
                Assert.Equal(2, input.Body.Index);
                Assert.True(input.Body.State);
                // Empty posts a marker EncoderChange onto anyBoard and requires it to be the next
                // one taken, which proves no encoder change was routed to the input-only
                // subscriber.
                Assert.True(Host.Empty<proxy.EncoderChange>(anyBoard));
                board.SimulateMove(0, -2);
                Assert.Equal(3, Host.Next<proxy.EncoderChange>(bySerial).Body.Value);
                // The same check the other way: the encoder-only subscriber got no input change.
                Assert.True(Host.Empty<proxy.InputChange>(bySerial));

                // The state keeps the latest values: position 3, a timestamp set by the move, and
                // input 2 on.
                proxy.EncoderDeviceInfo device = State(port).Devices[0];
                Assert.Equal(3, device.Encoders[0].Position);
                Assert.NotNull(device.Encoders[0].TimeStamp);
                Assert.True(device.Inputs[2].State);
            }
        }

        [Fact]
        public void SetEncoderSetsTheCountOnTheNamedOrOnlyBoard()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetEncoderBoardsOperations port = host.Connect<proxy.PhidgetEncoderBoardsOperations>(host.Create(Boards));
                proxy.SetEncoderRequestType set = new proxy.SetEncoderRequestType();
                set.Value = 100;
                // With no board open, a SetEncoder that names no serial has no board to address
                // and is answered with a Fault.
                Assert.IsType<Fault>(Host.Answer(port.SetEncoder(set)));

                // A subscription with no topics only makes the service open a board.
                Subscribe(port, null, new int[0], new int[0]);
                Host.Until(() => State(port).Devices.Length == 1, "device in state");
                Encoder first = Host.Board<Encoder>();
                // With exactly one board, a request without a serial sets encoder 0 on that board;
                // both the board's own count and the service state read 100.
                Host.Result(port.SetEncoder(set));
                Assert.Equal(100, first.encoders[0]);
                Assert.Equal(100, State(port).Devices[0].Encoders[0].Position);

                Subscribe(port, 40002, new int[0], new int[0]);
                Host.Until(() => State(port).Devices.Length == 2, "second device in state");
                // Once a second board (40002) is in the state, a request without a serial faults.
                // Naming 40002 sets only that board: Board returns the last attached one, and
                // first stays at 100.
                Assert.IsType<Fault>(Host.Answer(port.SetEncoder(set)));
                set.SerialNumber = 40002;
                set.Value = 7;
                Host.Result(port.SetEncoder(set));
                Assert.Equal(7, Host.Board<Encoder>().encoders[0]);
                Assert.Equal(100, first.encoders[0]);
            }
        }

        [Fact]
        public void TestPageShowsPositionAndStatus()
        {
            using (Host host = new Host())
            {
                host.Create(Boards);
                host.Create(Page);
                // The page is polled for the ">Attached<" status, and then for ">7<" after encoder
                // 0 moves by 7.
                Host.Until(() => host.Get("/phidgetencodertest").Contains(">Attached<"), "page attached");
                Host.Board<Encoder>().SimulateMove(0, 7);
                Host.Until(() => host.Get("/phidgetencodertest").Contains(">7<"), "page position 7");
            }
        }

        [Fact]
        public void ChannelCountsTicksAndResets()
        {
            using (Host host = new Host())
            {
                host.Create(Boards);
                generic.EncoderState configured = new generic.EncoderState();
                // The identifier is serial times 100 plus index: 40001 × 100 + 0 = 4000100, so
                // board 40001, channel 0. StateFile writes this state to a temporary XML file that
                // becomes the service's initial state.
                configured.HardwareIdentifier = 4000100;
                generic.EncoderOperations port = host.Connect<generic.EncoderOperations>(host.Create(Channel, Host.StateFile(configured)));
                generic.EncoderOperations notify = new generic.EncoderOperations();
                generic.Subscribe subscribe = new generic.Subscribe();
                subscribe.Body = new SubscribeRequestType();
                subscribe.NotificationPort = notify;
                // The generic Subscribe is posted directly onto the port set. The first
                // notification is a Replace that carries the configured state.
                port.PostUnknownType(subscribe);
                Host.Result(subscribe.ResponsePort);
                Assert.Equal(4000100, Host.Next<generic.Replace>(notify).Body.HardwareIdentifier);

                Encoder board = Host.Board<Encoder>();
                // A move of 3 gives a tick count of 3. After Reset, a move of 2 gives 2. The Get
                // then reads CurrentReading 3 + 2 = 5 but TicksSinceReset 2.
                board.SimulateMove(0, 3);
                Assert.Equal(3, Host.Next<generic.UpdateTickCount>(notify).Body.Count);
                generic.Reset reset = new generic.Reset();
                reset.Body = new generic.ResetRequest();
                port.PostUnknownType(reset);
                Host.Result(reset.ResponsePort);
                board.SimulateMove(0, 2);
                Assert.Equal(2, Host.Next<generic.UpdateTickCount>(notify).Body.Count);

                generic.Get get = new generic.Get();
                get.Body = new GetRequestType();
                port.PostUnknownType(get);
                generic.EncoderState state = Host.Result(get.ResponsePort);
                Assert.Equal(5, state.CurrentReading);
                Assert.Equal(2, state.TicksSinceReset);
            }
        }

        [Fact]
        public void ChannelReplaceConfiguresOnceThenFaults()
        {
            using (Host host = new Host())
            {
                host.Create(Boards);
                // This channel starts without a state file. The first Replace sets its identifier,
                // after which the channel follows board 40001, channel 0.
                generic.EncoderOperations port = host.Connect<generic.EncoderOperations>(host.Create(Channel));
                generic.EncoderState configured = new generic.EncoderState();
                configured.HardwareIdentifier = 4000100;
                generic.Replace replace = new generic.Replace();
                replace.Body = configured;
                port.PostUnknownType(replace);
                Host.Result(replace.ResponsePort);

                Host.Board<Encoder>().SimulateMove(0, 4);
                // The reading is polled because the configured channel may not reflect the move at
                // once.
                Host.Until(delegate
                {
                    generic.Get get = new generic.Get();
                    get.Body = new GetRequestType();
                    port.PostUnknownType(get);
                    return Host.Result(get.ResponsePort).CurrentReading == 4;
                }, "configured channel reads the board");

                // A second Replace is refused with a Fault, so the channel can be configured only
                // once.
                replace = new generic.Replace();
                replace.Body = new generic.EncoderState();
                port.PostUnknownType(replace);
                Assert.IsType<Fault>(Host.Answer(replace.ResponsePort));
            }
        }

        [Fact]
        public void ContactSensorOnEncoderInputReportsPresses()
        {
            using (Host host = new Host())
            {
                // 4000102 is board 40001, input 2 (40001 × 100 + 2). Right after subscribing, an
                // Update with Pressed false reports the current state.
                contact.ContactSensorArrayState configured = new contact.ContactSensorArrayState();
                contact.ContactSensor sensor = new contact.ContactSensor();
                sensor.HardwareIdentifier = 4000102;
                configured.Sensors = new List<contact.ContactSensor> { sensor };
                contact.ContactSensorArrayOperations port = host.Connect<contact.ContactSensorArrayOperations>(host.Create(DigitalInput, Host.StateFile(configured)));
                contact.ContactSensorArrayOperations notify = new contact.ContactSensorArrayOperations();
                contact.Subscribe subscribe = new contact.Subscribe();
                subscribe.Body = new SubscribeRequestType();
                subscribe.NotificationPort = notify;
                port.PostUnknownType(subscribe);
                Host.Result(subscribe.ResponsePort);
                Assert.False(Host.Next<contact.Update>(notify).Body.Pressed);

                Encoder board = Host.Board<Encoder>();
                // Turning input 2 on sends an Update carrying the configured identifier, with
                // Pressed true.
                board.SimulateInput(2, true);
                contact.Update press = Host.Next<contact.Update>(notify);
                Assert.Equal(4000102, press.Body.HardwareIdentifier);
                Assert.True(press.Body.Pressed);

                // another input, and the same state again, send nothing
                board.SimulateInput(1, false);
                board.SimulateInput(2, true);
                // The pause gives any stray update time to arrive before Empty checks the port;
                // the release that follows must still send Pressed false.
                Thread.Sleep(300);
                Assert.True(Host.Empty<contact.Update>(notify));
                board.SimulateInput(2, false);
                Assert.False(Host.Next<contact.Update>(notify).Body.Pressed);
            }
        }
    }
}
