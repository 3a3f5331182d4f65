/*
 * Exercise the simulated motor control board through three services: the boards service, which
 * opens boards on selective subscription and routes SetMotor by serial; the motor channel, which
 * scales a target power into a velocity on one board motor; and the digital input service, which
 * turns one board input into contact sensor updates. Each test runs in its own Host and creates a
 * service from its contract identifier. It then reads results both from notification ports and
 * from the MotorControl object the host hands back. Helpers build requests and wait on replies, so
 * each test reads as a straight run of commands and checks.
 */
using System.Collections.Generic;
using System.Threading;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Phidgets;
using W3C.Soap;
using Xunit;
using proxy = Phidgets.Robotics.Services.PhidgetMotorControlBoards.Proxy;
using contact = Microsoft.Robotics.Services.ContactSensor.Proxy;
using motor = Microsoft.Robotics.Services.Motor.Proxy;

namespace PhidgetsRobotics.Tests
{
    public class MotorControlTests
    {
        /// <summary>
        /// Contract identifiers passed to host.Create; each one starts a different service under
        /// test.
        /// </summary>
        const string Boards = "http://schemas.phidgets.com/2006/08/phidgetmotorcontrolboards.html";
        const string Page = "http://schemas.phidgets.com/2006/09/phidgetmotorcontroltest.html";
        const string Channel = "http://schemas.phidgets.com/2006/08/phidgetmotor.html";
        const string DigitalInput = "http://schemas.phidgets.com/2006/08/phidgetdigitalinput.html";

        /// <summary>
        /// Opens a separate notification port and asks for attach events plus changes of the listed
        /// motor and input indexes only. A null serial matches any board, and an empty array
        /// subscribes to no changes of that kind. It waits for the subscribe reply before
        /// returning, so the subscription is in place before the caller acts on the board.
        /// </summary>
        static proxy.PhidgetMotorControlBoardsOperations Subscribe(proxy.PhidgetMotorControlBoardsOperations port, long? serial, int[] motors, int[] inputs)
        {
            proxy.PhidgetMotorControlBoardsOperations notify = new proxy.PhidgetMotorControlBoardsOperations();
            proxy.SelectiveSubscribeRequestType request = new proxy.SelectiveSubscribeRequestType();
            request.SerialNumber = serial;
            request.Attach = true;
            request.Motors = new List<int>(motors);
            request.Inputs = new List<int>(inputs);
            Host.Result(port.SelectiveSubscribe(request, notify));
            return notify;
        }

        /// <summary>
        /// Posts a Get and blocks until the boards service answers with its whole state, including
        /// every device it has opened.
        /// </summary>
        static proxy.State State(proxy.PhidgetMotorControlBoardsOperations port)
        {
            proxy.Get get = new proxy.Get(new GetRequestType());
            port.Post(get);
            return Host.Result(get.ResponsePort);
        }

        /// <summary>
        /// Returns the reply unchecked, whether it is the update response or a Fault, so callers
        /// can assert which one came back.
        /// </summary>
        static object SetMotor(proxy.PhidgetMotorControlBoardsOperations port, long? serial, int index, double velocity)
        {
            proxy.SetMotorRequestType set = new proxy.SetMotorRequestType();
            set.SerialNumber = serial;
            set.Index = index;
            set.Velocity = velocity;
            return Host.Answer(port.SetMotor(set));
        }

        [Fact]
        public void SelectiveSubscribeOpensBoardAndReportsAttach()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetMotorControlBoardsOperations port = host.Connect<proxy.PhidgetMotorControlBoardsOperations>(host.Create(Boards));
                proxy.PhidgetMotorControlBoardsOperations notify = Subscribe(port, null, new int[0], new int[0]);

                // The subscription with no serial is what opens a board here; the simulated board
                // reports serial 60001, two motors and four inputs.
                proxy.Attach attach = Host.Next<proxy.Attach>(notify);
                Assert.Equal(60001, attach.Body.Device.SerialNumber);

                proxy.MotorControlDeviceInfo device = State(port).Devices[0];
                Assert.Equal(2, device.Motors.Length);
                Assert.Equal(4, device.Inputs.Length);
                // The same device also shows up in the XML served at the service path.
                Assert.Contains("<SerialNumber>60001</SerialNumber>", host.Get("/phidgetmotorcontrolboards"));
            }
        }

        [Fact]
        public void SetMotorAndInputsReachTheirTopicSubscribers()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetMotorControlBoardsOperations port = host.Connect<proxy.PhidgetMotorControlBoardsOperations>(host.Create(Boards));
                // bySerial listens to motor 1 of board 60001 only, while anyBoard listens to motor
                // 0 and input 3 of whichever board.
                proxy.PhidgetMotorControlBoardsOperations bySerial = Subscribe(port, 60001, new int[] { 1 }, new int[0]);
                proxy.PhidgetMotorControlBoardsOperations anyBoard = Subscribe(port, null, new int[] { 0 }, new int[] { 3 });
                Host.Next<proxy.Attach>(bySerial);

                // A null serial is accepted because exactly one board is open; velocity 30 lands
                // on motor 1 of the board object, and only bySerial hears about it.
                Assert.IsType<DefaultUpdateResponseType>(SetMotor(port, null, 1, 30));
                Assert.Equal(30, Host.Board<MotorControl>().motors[1].Velocity);
                proxy.MotorChange change = Host.Next<proxy.MotorChange>(bySerial);
                Assert.Equal(1, change.Body.Index);
                Assert.Equal(30, change.Body.CurrentVelocity);

                Host.Board<MotorControl>().SimulateInput(3, true);
                proxy.InputChange input = Host.Next<proxy.InputChange>(anyBoard);
                Assert.Equal(3, input.Body.Index);
                Assert.True(input.Body.State);
                // anyBoard got the input change but no motor change, since motor 1 is not among
                // its indexes.
                Assert.True(Host.Empty<proxy.MotorChange>(anyBoard));
                SetMotor(port, 60001, 1, -10);
                Assert.Equal(-10, Host.Next<proxy.MotorChange>(bySerial).Body.CurrentVelocity);
                // bySerial asked for no inputs, so the input 3 press never reached it.
                Assert.True(Host.Empty<proxy.InputChange>(bySerial));
                // Only Index and Acceleration are set, with no serial and no velocity; the board's
                // motor 1 still takes acceleration 5.
                proxy.SetMotorRequestType accelerate = new proxy.SetMotorRequestType();
                accelerate.Index = 1;
                accelerate.Acceleration = 5;
                Assert.IsType<DefaultUpdateResponseType>(Host.Answer(port.SetMotor(accelerate)));
                Assert.Equal(5, Host.Board<MotorControl>().motors[1].Acceleration);

                // After the acceleration-only request, the state still holds the last commanded
                // velocity, -10, as both current and target, and input 3 still reads pressed.
                proxy.MotorControlDeviceInfo device = State(port).Devices[0];
                Assert.Equal(-10, device.Motors[1].CurrentVelocity);
                Assert.Equal(-10, device.Motors[1].TargetVelocity);
                Assert.True(device.Inputs[3].State);
            }
        }

        [Fact]
        public void SetMotorFaultsWithoutASingleBoardAndIgnoresUnknownTargets()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetMotorControlBoardsOperations port = host.Connect<proxy.PhidgetMotorControlBoardsOperations>(host.Create(Boards));
                // With no board open yet, a null serial has no board to pick and faults.
                Assert.IsType<Fault>(SetMotor(port, null, 0, 10));

                WaitAttach(Subscribe(port, null, new int[0], new int[0]));
                MotorControl first = Host.Board<MotorControl>();
                // Index 2 is past the two motors, and 99999 names no open board; both are answered
                // as success and change nothing, so motor 0 of the first board stays at 0.
                Assert.IsType<DefaultUpdateResponseType>(SetMotor(port, null, 2, 10));
                Assert.IsType<DefaultUpdateResponseType>(SetMotor(port, 99999, 0, 10));
                Assert.Equal(0, first.motors[0].Velocity);

                // A second board, 60002, opens; with two boards open a null serial is ambiguous
                // and faults again.
                WaitAttach(Subscribe(port, 60002, new int[0], new int[0]));
                Assert.IsType<Fault>(SetMotor(port, null, 0, 10));
                Assert.IsType<DefaultUpdateResponseType>(SetMotor(port, 60002, 0, 10));
                // Host.Board here yields a board that reads 10 while the first still reads 0, so
                // the command reached serial 60002 only.
                Assert.Equal(10, Host.Board<MotorControl>().motors[0].Velocity);
                Assert.Equal(0, first.motors[0].Velocity);
            }
        }

        /// <summary>
        /// Blocks until the subscription's Attach notification arrives, which shows the board has
        /// opened.
        /// </summary>
        static void WaitAttach(proxy.PhidgetMotorControlBoardsOperations notify) { Host.Next<proxy.Attach>(notify); }

        [Fact]
        public void TestPageShowsAndMovesMotorZero()
        {
            using (Host host = new Host())
            {
                host.Create(Page);
                // The page service gets a board attached without any subscription from the test;
                // the rendered HTML is polled until it says Attached, before anything is posted.
                Host.Until(() => host.Get("/phidgetmotorcontroltest").Contains(">Attached<"), "page attached");
                // The move form post with motion 50 sets motor 0 to velocity 50, which the board
                // object shows at once and the page shows once the change comes back.
                host.Post("/phidgetmotorcontroltest", "operation=move&motion=50");
                MotorControl board = Host.Board<MotorControl>();
                Assert.Equal(50, board.motors[0].Velocity);
                Host.Until(() => host.Get("/phidgetmotorcontroltest").Contains(">50<"), "page power 50");

                // The page takes motor and input changes in one exclusive group, in the order they are
                // delivered: each change it must drop is followed by a change of the other kind it must show.
                board.motors[1].Velocity = 20;
                board.SimulateInput(0, true);
                Host.Until(() => host.Get("/phidgetmotorcontroltest").Contains(">true<"), "page input 0");
                // The motor 1 change to 20 was dropped and did not replace motor 0's 50 on the
                // page.
                Assert.Contains(">50<", host.Get("/phidgetmotorcontroltest"));
                // Input 1 goes true then false; neither change may replace input 0's true, and the
                // motor 0 change to 60 that follows shows the page has handled both.
                board.SimulateInput(1, true);
                board.SimulateInput(1, false);
                board.motors[0].Velocity = 60;
                Host.Until(() => host.Get("/phidgetmotorcontroltest").Contains(">60<"), "page power 60");
                Assert.Contains(">true<", host.Get("/phidgetmotorcontroltest"));
            }
        }

        /// <summary>The motor channel created from a state file as the example does, once its board is in state.</summary>
        static motor.MotorOperations StartChannel(Host host, int hardwareIdentifier, double powerScalingFactor)
        {
            // The hardware identifier and scaling factor go into a state file that the channel is
            // created from.
            motor.MotorState configured = new motor.MotorState();
            configured.HardwareIdentifier = hardwareIdentifier;
            configured.PowerScalingFactor = powerScalingFactor;
            motor.MotorOperations port = host.Connect<motor.MotorOperations>(host.Create(Channel, Host.StateFile(configured)));
            proxy.PhidgetMotorControlBoardsOperations boards = host.Connect<proxy.PhidgetMotorControlBoardsOperations>(host.Base + "/PhidgetMotorControlBoards");
            // Polls the boards service until its state lists exactly one device, since the board
            // appears there only some time after the channel is created.
            Host.Until(() => State(boards).Devices.Length == 1, "board in state");
            return port;
        }

        /// <summary>
        /// Posts SetMotorPower without waiting and hands back the message, so a caller can wait on
        /// its ResponsePort or post more first.
        /// </summary>
        static motor.SetMotorPower SetPower(motor.MotorOperations port, double targetPower)
        {
            motor.SetMotorPowerRequest power = new motor.SetMotorPowerRequest();
            power.TargetPower = targetPower;
            motor.SetMotorPower set = new motor.SetMotorPower();
            set.Body = power;
            port.Post(set);
            return set;
        }

        [Fact]
        public void ChannelSetsScaledPowerAndReportsIt()
        {
            using (Host host = new Host())
            {
                // 6000101 selects motor 1 of board 60001, as serial times 100 plus index; with
                // scaling factor 40, power 0.5 becomes velocity 0.5 × 40 = 20.
                motor.MotorOperations port = StartChannel(host, 6000101, 40);
                Host.Result(SetPower(port, 0.5).ResponsePort);
                MotorControl board = Host.Board<MotorControl>();
                Host.Until(() => board.motors[1].Velocity == 20, "motor 1 at velocity 20");
                // Motor 0 stays at 0, which shows that the index part of the identifier picked the
                // motor.
                Assert.Equal(0, board.motors[0].Velocity);
                // The channel reports the power it set, 0.5, not the scaled velocity.
                Host.Until(() => Get(port).CurrentPower == 0.5, "current power 0.5");
            }
        }

        [Fact]
        public void ChannelCommandsPostedWithoutWaitingReachTheBoardInOrder()
        {
            using (Host host = new Host())
            {
                // 6000100 is motor 0 of board 60001, and factor 100 turns power p into velocity
                // 100p, so powers 0.01 to 0.30 become velocities 1 to 30.
                motor.MotorOperations port = StartChannel(host, 6000100, 100);
                proxy.PhidgetMotorControlBoardsOperations notify = Subscribe(host.Connect<proxy.PhidgetMotorControlBoardsOperations>(host.Base + "/PhidgetMotorControlBoards"), 60001, new int[] { 0 }, new int[0]);

                // As many pool threads as a large machine has, so that messages handled side by side would overtake each other.
                System.Threading.ThreadPool.SetMinThreads(32, 32);
                motor.SetMotorPower set = null;
                for (int velocity = 1; velocity <= 30; velocity++)
                    set = SetPower(port, velocity / 100.0);
                // Only the last reply is awaited; the 29 before it were posted without waiting.
                Host.Result(set.ResponsePort);
                // The 30 changes must arrive in the order posted, 1 through 30, so any two
                // commands applied out of order fail the check.
                for (int velocity = 1; velocity <= 30; velocity++)
                    Assert.Equal(velocity, Host.Next<proxy.MotorChange>(notify).Body.CurrentVelocity);
                Assert.Equal(30, Host.Board<MotorControl>().motors[0].Velocity);
            }
        }

        /// <summary>
        /// Posts a Get to the motor channel and blocks for its MotorState.
        /// </summary>
        static motor.MotorState Get(motor.MotorOperations port)
        {
            motor.Get get = new motor.Get();
            get.Body = new GetRequestType();
            port.Post(get);
            return Host.Result(get.ResponsePort);
        }

        [Fact]
        public void ChannelReplaceConfiguresOnceThenFaults()
        {
            using (Host host = new Host())
            {
                // Created without a state file, the channel has no hardware identifier until the
                // Replace below supplies one.
                motor.MotorOperations port = host.Connect<motor.MotorOperations>(host.Create(Channel));
                motor.MotorState configured = new motor.MotorState();
                configured.HardwareIdentifier = 6000100;
                configured.PowerScalingFactor = 100;
                motor.Replace replace = new motor.Replace();
                replace.Body = configured;
                port.Post(replace);
                Host.Result(replace.ResponsePort);

                // A velocity set straight on board motor 0 must show through the channel as power
                // 50 / 100 = 0.5, which proves the Replace took effect.
                Host.Board<MotorControl>().motors[0].Velocity = 50;
                Host.Until(() => Get(port).CurrentPower == 0.5, "configured channel reads the board");

                // A second Replace, here with an empty state, is refused with a Fault once the
                // channel is configured.
                replace = new motor.Replace();
                replace.Body = new motor.MotorState();
                port.Post(replace);
                Assert.IsType<Fault>(Host.Answer(replace.ResponsePort));
            }
        }

        [Fact]
        public void ContactSensorOnMotorControlInputReportsPresses()
        {
            using (Host host = new Host())
            {
                contact.ContactSensorArrayState configured = new contact.ContactSensorArrayState();
                contact.ContactSensor sensor = new contact.ContactSensor();
                // 6000103 means input 3 of board 60001, by the same serial times 100 plus index
                // layout.
                sensor.HardwareIdentifier = 6000103;
                configured.Sensors = new List<contact.ContactSensor> { sensor };
                contact.ContactSensorArrayOperations port = host.Connect<contact.ContactSensorArrayOperations>(host.Create(DigitalInput, Host.StateFile(configured)));
                contact.ContactSensorArrayOperations notify = new contact.ContactSensorArrayOperations();
                contact.Subscribe subscribe = new contact.Subscribe();
                subscribe.Body = new SubscribeRequestType();
                subscribe.NotificationPort = notify;
                port.PostUnknownType(subscribe);
                Host.Result(subscribe.ResponsePort);
                // The first update after subscribing reports the sensor as not pressed.
                Assert.False(Host.Next<contact.Update>(notify).Body.Pressed);

                MotorControl board = Host.Board<MotorControl>();
                // Input 2 is not the configured input, so no update may arrive within the 300 ms
                // wait.
                board.SimulateInput(2, true);
                Thread.Sleep(300);
                Assert.True(Host.Empty<contact.Update>(notify));
                // Pressing input 3 yields an update carrying the configured identifier.
                board.SimulateInput(3, true);
                contact.Update press = Host.Next<contact.Update>(notify);
                Assert.Equal(6000103, press.Body.HardwareIdentifier);
                Assert.True(press.Body.Pressed);

                contact.Get get = new contact.Get();
                get.Body = new GetRequestType();
                port.PostUnknownType(get);
                // The service's own state also records the press.
                Assert.True(Host.Result(get.ResponsePort).Sensors[0].Pressed);
            }
        }
    }
}
