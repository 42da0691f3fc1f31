/*
 * Holds one progress bar's current step, total and title behind a single lock, so a worker thread
 * can update them while a window reads them. SetProgress and SetIncrease change several fields in
 * one lock, so a reader never sees a title from one update with counts from another.
 */
namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>One progress bar of a long operation: its title and how far it went.</summary>
    public class VGProgressStep
    {
        private readonly object sync = new object();
        private int currentStep;
        private int totalStep;
        private string title = string.Empty;

        public int CurrentStep
        {
            get { lock (sync) { return currentStep; } }
            set { lock (sync) { currentStep = value; } }
        }

        public int TotalStep
        {
            get { lock (sync) { return totalStep; } }
            set { lock (sync) { totalStep = value; } }
        }

        public string Title
        {
            get { lock (sync) { return title; } }
            // Null is stored as the empty string, here and in both setter methods.
            set { lock (sync) { title = value ?? string.Empty; } }
        }

        /// <summary>One step further, with a new title.</summary>
        public void SetIncrease(string newTitle)
        {
            lock (sync)
            {
                currentStep++;
                // Keeps current within total: at 3 of 3, one more step gives 4 of 4.
                if (totalStep < currentStep)
                {
                    totalStep = currentStep;
                }
                title = newTitle ?? string.Empty;
            }
        }

        public void SetProgress(int current, int total, string newTitle)
        {
            lock (sync)
            {
                currentStep = current;
                totalStep = total;
                title = newTitle ?? string.Empty;
            }
        }
    }
}
