// Stand-in for the maker's client library: its SSDP search for Directors on the network.
namespace Quasario.Client
{
	public class SSDP
	{
		public static void Stop()
		{
			// This stand-in searches no network for Directors, so there is nothing to stop.
		}
	}
}
