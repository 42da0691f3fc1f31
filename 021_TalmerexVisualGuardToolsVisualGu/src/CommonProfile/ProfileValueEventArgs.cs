/*
 * Carries one value of any type as event data, stored unchanged by the constructor.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile
{
    using System;

    internal class ProfileValueEventArgs<T> : EventArgs
    {
        internal T objValue;

        internal ProfileValueEventArgs(T value)
        {
            this.objValue = value;
        }
    }
}
