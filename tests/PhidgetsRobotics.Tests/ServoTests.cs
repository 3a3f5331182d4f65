using System.Collections.Generic;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Phidgets;
using W3C.Soap;
using Xunit;
using proxy = Phidgets.Robotics.Services.PhidgetServoBoards.Proxy;

namespace PhidgetsRobotics.Tests
{
    public class ServoTests
    {
        const string Boards = "http://schemas.phidgets.com/2006/08/phidgetservoboards.html";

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

                proxy.Attach attach = Host.Next<proxy.Attach>(notify);
                Assert.Equal(10001, attach.Body.Device.SerialNumber);

                proxy.State state = Host.Result(port.Get(new GetRequestType()));
                Assert.Equal(4, state.Devices[0].Servos.Length);
                Assert.Contains("<SerialNumber>10001</SerialNumber>", host.Get("/phidgetservoboards"));
            }
        }
    }
}
