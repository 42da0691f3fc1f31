using System;

namespace Talmerex.VisualGuard.Security.Logging
{
    /// <summary>The predefined event a log entry records.</summary>
    [Serializable]
    public class VGEventLogData
    {
        public VGEventLogData(VGPredefinedMessageId messageId)
        {
            MessageId = messageId;
        }

        public VGPredefinedMessageId MessageId { get; }
    }
}
