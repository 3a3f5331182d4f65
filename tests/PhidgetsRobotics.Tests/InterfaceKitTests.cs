/*
 * Tests the interface kit board service, its test page, and the digital-input contact sensor
 * service that reads kit inputs. Each test starts a fresh Host. The helpers here wrap the proxy
 * messages (selective subscribe, Get, SetOutput), wait for a kit with a given serial to be
 * attached (Kit) or to show as attached in the service state (InState), and cut one table out of
 * the test page's HTML (Section). Simulated kits drive input and sensor changes. The tests check
 * routing to the right topic subscribers, the state, the pages, and how SetOutput picks its kit.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Phidgets;
using W3C.Soap;
using Xunit;
using contact = Microsoft.Robotics.Services.ContactSensor.Proxy;
using proxy = Phidgets.Robotics.Services.PhidgetInterfaceKitBoards.Proxy;

namespace PhidgetsRobotics.Tests
{
    public class InterfaceKitTests
    {
        /// <summary>
        /// Contract identifiers passed to Host.Create: the board service, its test page and the
        /// digital-input contact sensor service.
        /// </summary>
        const string Boards = "http://schemas.phidgets.com/2006/08/phidgetinterfacekitboards.html";
        const string TestPage = "http://schemas.phidgets.com/2006/09/phidgetinterfacekittest.html";
        const string DigitalInput = "http://schemas.phidgets.com/2006/08/phidgetdigitalinput.html";

        /// <summary>A selective subscription on a new notification port; returns that port.</summary>
        static proxy.PhidgetInterfaceKitBoardsOperations Subscribe(proxy.PhidgetInterfaceKitBoardsOperations port, long? serial,
            bool attach = false, int[] inputs = null, int[] outputs = null, int[] sensors = null)
        {
            proxy.PhidgetInterfaceKitBoardsOperations notify = new proxy.PhidgetInterfaceKitBoardsOperations();
            proxy.SelectiveSubscribeRequestType request = new proxy.SelectiveSubscribeRequestType();
            request.SerialNumber = serial;
            request.Attach = attach;
            // A topic array left null stays null in the request rather than becoming an empty
            // list.
            request.Inputs = inputs == null ? null : inputs.ToList();
            request.Outputs = outputs == null ? null : outputs.ToList();
            request.Sensors = sensors == null ? null : sensors.ToList();
            Host.Result(port.SelectiveSubscribe(request, notify));
            return notify;
        }

        /// <summary>
        /// Builds the Get message itself and posts it with PostUnknownType, then blocks until the
        /// state arrives; a Fault fails the test.
        /// </summary>
        static proxy.State Get(proxy.PhidgetInterfaceKitBoardsOperations port)
        {
            proxy.Get get = new proxy.Get(new GetRequestType());
            port.PostUnknownType(get);
            return Host.Result(get.ResponsePort);
        }

        /// <summary>
        /// Returns the raw answer, either a DefaultUpdateResponseType or a Fault, so tests can
        /// check both outcomes. A null serial leaves the choice of kit to the service.
        /// </summary>
        static object SetOutput(proxy.PhidgetInterfaceKitBoardsOperations port, long? serial, int index, bool state)
        {
            proxy.SetOutputRequestType body = new proxy.SetOutputRequestType();
            body.SerialNumber = serial;
            body.Index = index;
            body.State = state;
            proxy.SetOutput set = new proxy.SetOutput(body);
            port.PostUnknownType(set);
            return Host.Answer(set.ResponsePort);
        }

        /// <summary>
        /// Waits until some opened InterfaceKit with that serial is attached, then returns the
        /// first opened kit with that serial.
        /// </summary>
        static InterfaceKit Kit(int serial)
        {
            Host.Until(delegate { return Phidget.Opened.OfType<InterfaceKit>().Any(b => b.Attached && b.SerialNumber == serial); }, "kit " + serial);
            return Phidget.Opened.OfType<InterfaceKit>().First(b => b.SerialNumber == serial);
        }

        /// <summary>Waits until the board service's state lists an attached kit with that serial.</summary>
        static void InState(proxy.PhidgetInterfaceKitBoardsOperations port, long serial)
        {
            // Polls the service's own state, which can lag behind the kit being attached.
            Host.Until(delegate { return Get(port).Devices.Any(d => d.SerialNumber == serial && d.Attached == true); }, "kit " + serial + " in state");
        }

        [Fact]
        public void SelectiveSubscribeOpensKitAndReportsAttachAndDetach()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetInterfaceKitBoardsOperations port = host.Connect<proxy.PhidgetInterfaceKitBoardsOperations>(host.Create(Boards));
                proxy.PhidgetInterfaceKitBoardsOperations notify = new proxy.PhidgetInterfaceKitBoardsOperations();
                proxy.SelectiveSubscribeRequestType request = new proxy.SelectiveSubscribeRequestType();
                // Both Attach and Detach are requested, with no serial and no topics.
                request.Attach = true;
                request.Detach = true;
                Host.Result(port.SelectiveSubscribe(request, notify));

                // The first kit opened is 20001. Its entry lists 16 inputs, 16 outputs and 8
                // sensors, and the page shows one AnalogInputInfo element for each of the 8
                // sensors.
                Assert.Equal(20001, Host.Next<proxy.Attach>(notify).Body.Device.SerialNumber);
                proxy.State state = Get(port);
                Assert.Equal(16, state.Devices[0].Inputs.Length);
                Assert.Equal(16, state.Devices[0].Outputs.Length);
                Assert.Equal(8, state.Devices[0].Sensors.Length);
                string page = host.Get("/PhidgetInterfaceKitBoards");
                Assert.Contains("<SerialNumber>20001</SerialNumber>", page);
                Assert.Equal(8, Regex.Matches(page, "<AnalogInputInfo>").Count);

                // Closing the kit directly makes the service send Detach. The device stays in the
                // state but is marked not attached.
                Kit(20001).close();
                Assert.Equal(20001, Host.Next<proxy.Detach>(notify).Body.Device.SerialNumber);
                Assert.False(Get(port).Devices[0].Attached);

                // A subscription the subscription manager refuses (no subscriber) is answered with its Fault.
                Assert.IsType<Fault>(Host.Answer(port.SelectiveSubscribe(new proxy.SelectiveSubscribeRequestType(), null)));

                // Kits opened back to back attach close together; each one stays in the state.
                long[] serials = { 111, 222, 333 };
                // ToList posts all three subscribes before any answer is awaited, and Until
                // requires each serial exactly once in the state.
                foreach (PortSet<SubscribeResponseType, Fault> answer in serials.Select(serial => port.SelectiveSubscribe(new proxy.SelectiveSubscribeRequestType { SerialNumber = serial }, notify)).ToList())
                    Host.Result(answer);
                Host.Until(delegate { return serials.All(serial => Get(port).Devices.Count(d => d.SerialNumber == serial) == 1); }, "every kit in state once");
            }
        }

        [Fact]
        public void SetOutputSwitchesOutputOfOnlyKitOrOfSerial()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetInterfaceKitBoardsOperations port = host.Connect<proxy.PhidgetInterfaceKitBoardsOperations>(host.Create(Boards));
                // Subscribes to output 3 of any kit; this also makes the service open kit 20001.
                proxy.PhidgetInterfaceKitBoardsOperations notify = Subscribe(port, null, outputs: new[] { 3 });
                InState(port, 20001);

                // With one kit and no serial, output 3 is switched on the board itself, an
                // OutputChange (index 3, on) is sent, and the state follows. Naming serial 20001
                // then switches it back off the same way.
                Assert.IsType<DefaultUpdateResponseType>(SetOutput(port, null, 3, true));
                Assert.True(Kit(20001).outputs[3]);
                proxy.OutputChange change = Host.Next<proxy.OutputChange>(notify);
                Assert.Equal(3, change.Body.Index);
                Assert.True(change.Body.State);
                Assert.True(Get(port).Devices[0].Outputs[3].State);

                Assert.IsType<DefaultUpdateResponseType>(SetOutput(port, 20001, 3, false));
                Assert.False(Kit(20001).outputs[3]);
                Assert.False(Host.Next<proxy.OutputChange>(notify).Body.State);
                Assert.False(Get(port).Devices[0].Outputs[3].State);
            }
        }

        [Fact]
        public void SetOutputWithoutSerialNeedsExactlyOneKitAndUnknownSerialChangesNothing()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetInterfaceKitBoardsOperations port = host.Connect<proxy.PhidgetInterfaceKitBoardsOperations>(host.Create(Boards));
                // With no kit open, a request without a serial faults.
                Assert.IsType<Fault>(SetOutput(port, null, 0, true));

                // Subscribing twice with the same serial opens the kit only once.
                Subscribe(port, 20001);
                Subscribe(port, 20001);
                Assert.Equal(1, Phidget.Opened.OfType<InterfaceKit>().Count(b => b.SerialNumber == 20001));
                InState(port, 20001);
                // An unknown serial, 20009, is answered with success but switches nothing.
                Assert.IsType<DefaultUpdateResponseType>(SetOutput(port, 20009, 0, true));
                Assert.False(Kit(20001).outputs[0]);

                // With two kits open, a request without a serial faults and neither kit's output 0
                // changes.
                Subscribe(port, 20002);
                InState(port, 20002);
                Assert.IsType<Fault>(SetOutput(port, null, 0, true));
                Assert.False(Kit(20001).outputs[0] || Kit(20002).outputs[0]);
            }
        }

        [Fact]
        public void InputAndSensorChangesReachStateAndOnlyTheirTopicSubscribers()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetInterfaceKitBoardsOperations port = host.Connect<proxy.PhidgetInterfaceKitBoardsOperations>(host.Create(Boards));
                // Five subscribers: sensor 2 of kit 12345, sensor 2 of any kit, input 5 of any
                // kit, input 6 of any kit, and sensor 2 of kit 20001.
                proxy.PhidgetInterfaceKitBoardsOperations kitS2 = Subscribe(port, 12345, sensors: new[] { 2 });
                proxy.PhidgetInterfaceKitBoardsOperations anyS2 = Subscribe(port, null, sensors: new[] { 2 });
                proxy.PhidgetInterfaceKitBoardsOperations anyI5 = Subscribe(port, null, inputs: new[] { 5 });
                proxy.PhidgetInterfaceKitBoardsOperations anyI6 = Subscribe(port, null, inputs: new[] { 6 });
                proxy.PhidgetInterfaceKitBoardsOperations otherS2 = Subscribe(port, 20001, sensors: new[] { 2 });
                InState(port, 12345);
                InState(port, 20001);

                // The input change carries the kit's serial. Sensor 2 at 500 reaches both the
                // kit-specific and the any-kit sensor subscribers.
                Kit(12345).SimulateInput(5, true);
                proxy.InputChange input = Host.Next<proxy.InputChange>(anyI5);
                Assert.Equal(5, input.Body.Index);
                Assert.Equal(12345, input.Body.SerialNumber);
                Kit(12345).SimulateSensor(2, 500);
                Assert.Equal(500, Host.Next<proxy.SensorChange>(kitS2).Body.Value);
                Assert.Equal(2, Host.Next<proxy.SensorChange>(anyS2).Body.Index);

                // The state keeps the latest values for kit 12345: input 5 on and sensor 2 at 500.
                proxy.InterfaceKitDeviceInfo kit = Get(port).Devices.First(d => d.SerialNumber == 12345);
                Assert.True(kit.Inputs[5].State);
                Assert.Equal(500, kit.Sensors[2].Value);

                // A misrouted change would come before the later one each of these ports is due.
                Kit(12345).SimulateInput(6, true);
                Assert.Equal(6, Host.Next<proxy.InputChange>(anyI6).Body.Index);
                Kit(20001).SimulateSensor(2, 100);
                Assert.Equal(20001, Host.Next<proxy.SensorChange>(otherS2).Body.SerialNumber);
                Kit(12345).SimulateInput(5, false);
                Host.Next<proxy.InputChange>(anyI5);
                // The marker check proves no sensor change ever reached the input-5 port.
                Assert.True(Host.Empty<proxy.SensorChange>(anyI5));
                Kit(12345).SimulateSensor(2, 600);
                Host.Next<proxy.SensorChange>(kitS2);
                // The marker check proves no input change ever reached the kit 12345 sensor port.
                Assert.True(Host.Empty<proxy.InputChange>(kitS2));
            }
        }

        /// <summary>
        /// Collapses whitespace between tags, then returns the text from the
        /// "&lt;h2&gt;title&lt;/h2&gt;" heading up to, but not including, the next
        /// "&lt;/table&gt;". The heading must be on the page.
        /// </summary>
        static string Section(string html, string title)
        {
            html = Regex.Replace(html, @">\s+<", "><");
            int start = html.IndexOf("<h2>" + title + "</h2>");
            return html.Substring(start, html.IndexOf("</table>", start) - start);
        }

        [Fact]
        public void TestPageShowsInputsOutputsSensorsAndStatus()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetInterfaceKitBoardsOperations port = host.Connect<proxy.PhidgetInterfaceKitBoardsOperations>(host.Create(Boards));
                host.Create(TestPage);
                InState(port, 20001);
                Kit(20001).SimulateInput(3, true);
                Kit(20001).SimulateSensor(1, 700);
                Assert.IsType<DefaultUpdateResponseType>(SetOutput(port, null, 2, true));

                // The page is polled until the sensor row appears, since it can lag behind the
                // simulated change.
                Host.Until(delegate { return Section(host.Get("/phidgetinterfacekittest"), "Sensors").Contains("<td>1</td><td>700</td>"); }, "sensor on page");
                string page = host.Get("/phidgetinterfacekittest");
                // Each row check is confined to its own table by Section. Otherwise
                // "<td>2</td><td>true</td>" in Outputs could also pass the check on Inputs row 2,
                // which must read false.
                Assert.Contains("<th>Status</th><td>Attached</td>", Regex.Replace(page, @">\s+<", "><"));
                Assert.Contains("<td>3</td><td>true</td>", Section(page, "Inputs"));
                Assert.Contains("<td>2</td><td>true</td>", Section(page, "Outputs"));
                Assert.Contains("<td>2</td><td>false</td>", Section(page, "Inputs"));
            }
        }

        static contact.ContactSensorArrayState Sensors(contact.ContactSensorArrayOperations port)
        {
            contact.Get get = new contact.Get();
            get.Body = new GetRequestType();
            port.PostUnknownType(get);
            return Host.Result(get.ResponsePort);
        }

        /// <summary>
        /// Builds one contact sensor entry for the configured state.
        /// </summary>
        static contact.ContactSensor Sensor(int id, string name)
        {
            contact.ContactSensor sensor = new contact.ContactSensor();
            sensor.HardwareIdentifier = id;
            sensor.Name = name;
            return sensor;
        }

        /// <summary>PhidgetDigitalInput on sensors: kit 20001 input 3, kit 20002 input 3, any kit input 4.</summary>
        static contact.ContactSensorArrayOperations StartDigitalInput(Host host)
        {
            contact.ContactSensorArrayState state = new contact.ContactSensorArrayState();
            // Identifiers are serial times 100 plus input: 20001 × 100 + 3 = 2000103 and 20002 ×
            // 100 + 3 = 2000203. The Kit calls return only after both kits are attached.
            state.Sensors = new List<contact.ContactSensor> { Sensor(2000103, "a"), Sensor(2000203, "b"), Sensor(4, "any") };
            contact.ContactSensorArrayOperations port = host.Connect<contact.ContactSensorArrayOperations>(host.Create(DigitalInput, Host.StateFile(state)));
            Kit(20001);
            Kit(20002);
            return port;
        }

        [Fact]
        public void DigitalInputSensorPressedFollowsItsKitInput()
        {
            using (Host host = new Host())
            {
                contact.ContactSensorArrayOperations port = StartDigitalInput(host);
                // Input 3 on kit 20001 presses sensor a only. Input 4 on kit 20002 then presses
                // the "any" sensor, while b (kit 20002, input 3) stays released.
                Kit(20001).SimulateInput(3, true);
                Host.Until(delegate { return Sensors(port).Sensors[0].Pressed; }, "sensor a pressed");
                Assert.False(Sensors(port).Sensors[1].Pressed);

                Kit(20002).SimulateInput(4, true);
                Host.Until(delegate { return Sensors(port).Sensors[2].Pressed; }, "sensor any pressed");
                Assert.False(Sensors(port).Sensors[1].Pressed);
            }
        }

        [Fact]
        public void DigitalInputSubscriberGetsSensorsThenUpdateOnChange()
        {
            using (Host host = new Host())
            {
                contact.ContactSensorArrayOperations port = StartDigitalInput(host);
                contact.ContactSensorArrayOperations notify = new contact.ContactSensorArrayOperations();
                contact.Subscribe subscribe = new contact.Subscribe();
                subscribe.Body = new SubscribeRequestType();
                subscribe.NotificationPort = notify;
                port.PostUnknownType(subscribe);
                Host.Result(subscribe.ResponsePort);
                // Subscribing yields one Update per configured sensor, in the order of the sensor
                // list.
                Assert.Equal(new[] { 2000103, 2000203, 4 }, new[] { 0, 1, 2 }.Select(i => Host.Next<contact.Update>(notify).Body.HardwareIdentifier).ToArray());

                Kit(20001).SimulateInput(3, true);
                // The press on kit 20001, input 3 is reported against 2000103.
                contact.Update pressed = Host.Next<contact.Update>(notify);
                Assert.Equal(2000103, pressed.Body.HardwareIdentifier);
                Assert.True(pressed.Body.Pressed);

                // The same state again sends nothing: the next update is the other sensor's.
                Kit(20001).SimulateInput(3, true);
                Kit(20002).SimulateInput(4, true);
                Assert.Equal(4, Host.Next<contact.Update>(notify).Body.HardwareIdentifier);

                // Updates and answers are the caller's own copies: a release leaves the earlier press
                // as it was, and a changed Get answer leaves the service's state alone.
                Kit(20001).SimulateInput(3, false);
                Assert.False(Host.Next<contact.Update>(notify).Body.Pressed);
                Assert.True(pressed.Body.Pressed);
                Sensors(port).Sensors[0].Pressed = true;
                Assert.False(Sensors(port).Sensors[0].Pressed);
            }
        }

        [Fact]
        public void DigitalInputReplaceReplacesTheSensorList()
        {
            using (Host host = new Host())
            {
                // The Replace installs a one-sensor list. Single then requires exactly one sensor,
                // so the old three are gone, and the new entry follows kit 20001, input 3.
                contact.ContactSensorArrayOperations port = StartDigitalInput(host);
                contact.ContactSensorArrayState state = new contact.ContactSensorArrayState();
                state.Sensors = new List<contact.ContactSensor> { Sensor(2000103, "bumper") };
                contact.Replace replace = new contact.Replace();
                replace.Body = state;
                port.PostUnknownType(replace);
                Host.Result(replace.ResponsePort);

                Kit(20001).SimulateInput(3, true);
                Host.Until(delegate { return Sensors(port).Sensors.Single().Pressed; }, "bumper pressed");
            }
        }
    }
}
