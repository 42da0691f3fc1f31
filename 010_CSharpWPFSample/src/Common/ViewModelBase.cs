using System;
using System.ComponentModel;

using Talmerex.VisualGuard.Security;

namespace CSharpWPFSample.Common
{
    /// <summary>
    /// This class is used as a base class in implementing ModelView based pattern in WPF 
    /// It encapsulates common functionality like raising PropertyChanged event to implement INotifyPropertyChanged
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged, IDisposable, VGISecurable
    {
        public bool IsClosing { get; set; }

        public ViewModelBase()
        {
            // Runs in the base constructor, before any derived constructor body, so values a
            // derived constructor assigns come after this call.
            VGSecurityManager.SetSecurity(this); //Apply authorization on the current ViewModel
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Forwards only to OnDispose, which derived view models override to release what they
        /// hold.
        /// </summary>
        public void Dispose()
        {
            this.OnDispose();
        }

        protected virtual void OnDispose()
        {
        }        
    }
}
