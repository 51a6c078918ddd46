// Stand-in for the map server and the portal (see StubServer.cs): no rebuild of either.
namespace EventServerStub
{
  public partial class StubServer
  {
    private string RouteMapServer(Request request)
    {
      return null;
    }
  }
}
