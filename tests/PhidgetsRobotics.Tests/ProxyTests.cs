/*
 * Checks that the encoder boards proxy contract starts its service through the host's constructor
 * port, at the base path plus /phidgetencoderboards, and that the new service lists no devices
 * while no board has been opened.
 */
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.Constructor;
using Xunit;
using proxy = Phidgets.Robotics.Services.PhidgetEncoderBoards.Proxy;

namespace PhidgetsRobotics.Tests
{
    public class ProxyTests
    {
        [Fact]
        public void ContractCreateServiceStartsTheServiceThroughTheConstructorPort()
        {
            using (Host host = new Host())
            {
                ConstructorPort constructor = host.Connect<ConstructorPort>(host.Base + "/constructor");
                CreateResponse created = Host.Result(proxy.Contract.CreateService(constructor));
                Assert.Equal(host.Base + "/phidgetencoderboards", created.Service);

                proxy.PhidgetEncoderBoardsOperations port = host.Connect<proxy.PhidgetEncoderBoardsOperations>(created.Service);
                Assert.Empty(Host.Result(port.Get(new GetRequestType())).Devices);
            }
        }
    }
}
