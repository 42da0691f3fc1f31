using System;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI
{
    /// <summary>
    /// Gives the services a window offers: a service is the window itself when it implements the
    /// service's interface, else the first parent control that does; otherwise there is none.
    /// </summary>
    public class WinformServiceProvider : IServiceProvider
    {
        private readonly Control control;

        public WinformServiceProvider(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            this.control = control;
        }

        public Control Control
        {
            get { return this.control; }
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == null)
            {
                return null;
            }
            for (Control current = this.control; current != null; current = current.Parent)
            {
                if (serviceType.IsInstanceOfType(current))
                {
                    return current;
                }
            }
            return null;
        }
    }
}
