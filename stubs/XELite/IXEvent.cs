// Stand-in for the XELite package's IXEvent, one captured extended event. The library only holds
// it (xEventTransport.xEvent) and calls none of its members, so the stand-in has none.
namespace Microsoft.SqlServer.XEvent.XELite
{
    public interface IXEvent
    {
    }
}
