// Stand-in for the stdole type library's StdFont (not the framework's code): the interop wrapper only
// declares and casts to it; there is no COM font on Linux.
namespace stdole
{
	public interface StdFont
	{
	}
}
