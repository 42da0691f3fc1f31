namespace Talmerex.VisualGuard.Security.Permission
{
    /// <summary>
    /// Positions of a PowerBuilder action's fields in the tab-separated line that the editor caller
    /// and the PowerBuilder reader exchange: the line starts with the result code, then these
    /// fields in this order. ItemCount is the number of fields.
    /// </summary>
    public enum VGPBActionInfo
    {
        CallingObj = 0,
        CallingEvent = 1,
        Target = 2,
        ActionType = 3,
        EventToExecute = 4,
        Action = 5,
        ActionParam = 6,
        ActionCondition = 7,
        ActionTag = 8,
        ItemCount = 9
    }
}
