/*
 * Drives the accelerometer boards service against simulated Phidget boards and checks its
 * notifications, state and web pages. Each test starts a Host, creates the service and its test
 * page from their contract identifiers, and talks to the service through a proxy port. Every
 * selective subscription gets its own notification port, so a test can check which changes reach
 * which subscriber. Boards are found through Phidget.Opened and driven with SimulateAcceleration
 * or close. Attach reaches a board on a thread-pool thread, so tests wait with Host.Until before
 * touching a board or the state.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Phidgets;
using W3C.Soap;
using Xunit;
using proxy = Phidgets.Robotics.Services.PhidgetAccelerometerBoards.Proxy;

namespace PhidgetsRobotics.Tests
{
    public class AccelerometerTests
    {
        const string Boards = "http://schemas.phidgets.com/2006/08/phidgetaccelerometerboards.html";
        const string TestPage = "http://schemas.phidgets.com/2006/09/phidgetaccelerometertest.html";

        /// <summary>A selective subscription on a new notification port; returns that port.</summary>
        static proxy.PhidgetAccelerometerBoardsOperations Subscribe(proxy.PhidgetAccelerometerBoardsOperations port, long? serial, bool attach, params int[] axes)
        {
            // Attach and Detach come from one flag, so a port gets both kinds of board notice or
            // neither; with no axes given, Axes is an empty list.
            proxy.PhidgetAccelerometerBoardsOperations notify = new proxy.PhidgetAccelerometerBoardsOperations();
            proxy.SelectiveSubscribeRequestType request = new proxy.SelectiveSubscribeRequestType();
            request.SerialNumber = serial;
            request.Attach = attach;
            request.Detach = attach;
            request.Axes = axes.ToList();
            Host.Result(port.SelectiveSubscribe(request, notify));
            return notify;
        }

        static proxy.PhidgetAccelerometerBoardsState Get(proxy.PhidgetAccelerometerBoardsOperations port)
        {
            // PostUnknownType routes the Get to the port of its runtime type within the port set.
            proxy.Get get = new proxy.Get(new GetRequestType());
            port.PostUnknownType(get);
            return Host.Result(get.ResponsePort);
        }

        static Accelerometer Board(int serial)
        {
            // Waits for an attached board, since open only queues the attach; Opened returns a
            // fresh copy on each call.
            Host.Until(delegate { return Phidget.Opened.OfType<Accelerometer>().Any(b => b.Attached && b.SerialNumber == serial); }, "accelerometer " + serial);
            return Phidget.Opened.OfType<Accelerometer>().First(b => b.SerialNumber == serial);
        }

        static void InState(proxy.PhidgetAccelerometerBoardsOperations port, long serial)
        {
            // The service state lags behind the board's own attach; Attached is compared with true
            // because the test treats it as nullable.
            Host.Until(delegate { return Get(port).Devices.Any(d => d.SerialNumber == serial && d.Attached == true); }, "accelerometer " + serial + " in state");
        }

        [Fact]
        public void SelectiveSubscribeOpensBoardAndReportsAttachAndDetach()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetAccelerometerBoardsOperations port = host.Connect<proxy.PhidgetAccelerometerBoardsOperations>(host.Create(Boards));
                proxy.PhidgetAccelerometerBoardsOperations notify = Subscribe(port, null, true);

                // A subscription with no serial is expected to open the board under the
                // accelerometer's simulated default serial, 50001.
                Assert.Equal(50001, Host.Next<proxy.Attach>(notify).Body.Device.SerialNumber);
                Assert.Equal(3, Get(port).Devices[0].Axes.Length);
                string page = host.Get("/phidgetaccelerometerboards");
                Assert.Contains("<SerialNumber>50001</SerialNumber>", page);
                Assert.Equal(3, Regex.Matches(page, "<AxisInfo>").Count);

                // close raises Detach at once because the board was attached, and removes it from
                // Opened; the device stays in the state with Attached false.
                Board(50001).close();
                Assert.Equal(50001, Host.Next<proxy.Detach>(notify).Body.Device.SerialNumber);
                Assert.False(Get(port).Devices[0].Attached);

                // A subscription the subscription manager refuses (no subscriber) is answered with its Fault.
                Assert.IsType<Fault>(Host.Answer(port.SelectiveSubscribe(new proxy.SelectiveSubscribeRequestType(), null)));

                // Boards opened back to back attach close together; each one stays in the state.
                long[] serials = { 111, 222, 333 };
                // ToList posts all three subscriptions before any answer is awaited, so the boards
                // open back to back; a bare Select would wait for each answer before posting the
                // next.
                foreach (PortSet<SubscribeResponseType, Fault> answer in serials.Select(serial => port.SelectiveSubscribe(new proxy.SelectiveSubscribeRequestType { SerialNumber = serial }, notify)).ToList())
                    Host.Result(answer);
                // Each serial must appear exactly once, so a board attaching twice or being lost
                // both fail here.
                Host.Until(delegate { return serials.All(serial => Get(port).Devices.Count(d => d.SerialNumber == serial) == 1); }, "every board in state once");
            }
        }

        [Fact]
        public void AccelerationReachesStateAndOnlyItsAxisSubscribers()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetAccelerometerBoardsOperations port = host.Connect<proxy.PhidgetAccelerometerBoardsOperations>(host.Create(Boards));
                // Attach is false for every port here, so the first notice each one gets is an
                // acceleration change.
                proxy.PhidgetAccelerometerBoardsOperations boardA1 = Subscribe(port, 12345, false, 1);
                proxy.PhidgetAccelerometerBoardsOperations anyA1 = Subscribe(port, null, false, 1);
                proxy.PhidgetAccelerometerBoardsOperations anyA2 = Subscribe(port, null, false, 2);
                proxy.PhidgetAccelerometerBoardsOperations otherA1 = Subscribe(port, 50001, false, 1);
                // A second subscription for serial 12345 must reuse the open board rather than
                // open another, which the count of one checks.
                Subscribe(port, 12345, false, 0);
                Assert.Equal(1, Phidget.Opened.OfType<Accelerometer>().Count(b => b.SerialNumber == 12345));
                InState(port, 12345);

                // Axis 1 of board 12345 matches boardA1 and anyA1 but neither anyA2 (axis 2) nor
                // otherA1 (serial 50001).
                Board(12345).SimulateAcceleration(1, 0.5);
                proxy.AccelerationChange change = Host.Next<proxy.AccelerationChange>(boardA1);
                Assert.Equal(1, change.Body.Index);
                Assert.Equal(0.5, change.Body.Acceleration);
                Assert.Equal(12345, Host.Next<proxy.AccelerationChange>(anyA1).Body.SerialNumber);
                // A misrouted change would come before the later one each of these ports is due.
                Board(12345).SimulateAcceleration(2, -0.25);
                Assert.Equal(2, Host.Next<proxy.AccelerationChange>(anyA2).Body.Index);
                Board(50001).SimulateAcceleration(1, 0.75);
                Assert.Equal(50001, Host.Next<proxy.AccelerationChange>(otherA1).Body.SerialNumber);
                // The state keeps the last value per axis, indexed by axis number, so axis 1 of
                // 12345 still reads 0.5 after the other changes.
                Assert.Equal(0.5, Get(port).Devices.First(d => d.SerialNumber == 12345).Axes[1].Acceleration);
            }
        }

        [Fact]
        public void TestPageShowsAxesAndStatus()
        {
            using (Host host = new Host())
            {
                proxy.PhidgetAccelerometerBoardsOperations port = host.Connect<proxy.PhidgetAccelerometerBoardsOperations>(host.Create(Boards));
                host.Create(TestPage);
                InState(port, 50001);
                Board(50001).SimulateAcceleration(0, 0.25);
                Board(50001).SimulateAcceleration(1, -0.5);
                Board(50001).SimulateAcceleration(2, 1.0);

                // Waits for the last value written; 1.0 appears as "1" in the page.
                Host.Until(delegate { return Page(host).Contains("<th>zAxis</th><td>1</td>"); }, "z on page");
                string page = Page(host);
                Assert.Contains("<th>Status</th><td>Attached</td>", page);
                Assert.Contains("<th>xAxis</th><td>0.25</td>", page);
                Assert.Contains("<th>yAxis</th><td>-0.5</td>", page);
            }
        }

        /// <summary>
        /// Removes whitespace between tags so table cells can be matched as one string.
        /// </summary>
        static string Page(Host host) { return Regex.Replace(host.Get("/phidgetaccelerometertest"), @">\s+<", "><"); }
    }
}
