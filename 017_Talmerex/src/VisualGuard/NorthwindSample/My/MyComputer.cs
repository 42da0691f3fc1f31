namespace Talmerex.VisualGuard.NorthwindSample.My
{
    /// <summary>My.Computer of the sample: the machine's devices as Visual Basic exposes them.</summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal partial class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
    {
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public MyComputer()
            : base()
        {
        }
    }
}
