// Stand-in namespace holder until the Android platform stand-ins are written.
namespace Stubs { }
