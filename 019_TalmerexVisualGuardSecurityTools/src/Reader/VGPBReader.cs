/*
 * Base for readers that return each library's source objects, keyed first by library, then by
 * object name.
 */
using Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Model;
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Reader
{
    abstract class VGPBReader
    {
        internal abstract Dictionary<string, Dictionary<string, VGPBObjectItem>> GetPBObjectItems();
    }
}
