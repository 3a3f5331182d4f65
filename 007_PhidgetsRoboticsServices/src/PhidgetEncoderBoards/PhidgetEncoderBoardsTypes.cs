using W3C.Soap;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Phidgets.Robotics.Services.PhidgetEncoderBoards;

namespace Phidgets.Robotics.Services.PhidgetEncoderBoards
{
}
