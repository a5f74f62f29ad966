/*
 * Declares a parameterless delegate that the TypeIdentifier attribute ties to an embedded COM
 * interop type.
 */
using System.Runtime.InteropServices;

namespace zkemkeeper
{
    [TypeIdentifier("fe9ded34-e159-408e-8490-b720a5e632c7", "zkemkeeper._IZKEMEvents_OnFingerEventHandler")]
    public delegate void _IZKEMEvents_OnFingerEventHandler();
}
