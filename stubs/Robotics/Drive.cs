// Stand-in for the generic robotics Drive contract (proxy side). Part 008 only names the
// namespace in a using alias, so it holds just the contract identifier.
namespace Microsoft.Robotics.Services.Drive.Proxy
{
    public static class Contract
    {
        public const string Identifier = "http://schemas.microsoft.com/robotics/2006/05/drive.html";
    }
}
