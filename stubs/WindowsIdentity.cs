// Stand-in for System.Security.Principal.WindowsIdentity, whose User Mono does not implement.
// Compiled into the program, it takes the place of mscorlib's. The current user's SID is made
// from the Unix uid: S-1-22-1-<uid>.
using System.Runtime.InteropServices;

namespace System.Security.Principal
{
    internal class WindowsIdentity
    {
        [DllImport("libc")]
        static extern uint getuid();

        public SecurityIdentifier User { get; } = new SecurityIdentifier("S-1-22-1-" + getuid());

        public static WindowsIdentity GetCurrent()
        {
            return new WindowsIdentity();
        }
    }
}
