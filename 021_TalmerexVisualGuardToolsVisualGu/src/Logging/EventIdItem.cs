using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
    /// <summary>
    /// Equality, hashing and sort order all use only the event id, so two items with different
    /// descriptions but the same id are equal.
    /// </summary>
    internal sealed class EventIdItem : IComparable<EventIdItem>
    {
        private int eventId;
        private string description;
        private string predefinedDescription;
        private string label;

        /// <summary>
        /// Initializes an instance of <see cref="EventIdItem"/>.
        /// </summary>
        public EventIdItem(int eventId, string description, bool predefined)
        {
            this.eventId = eventId;
            this.description = description;
            if (predefined)
            {
                // A predefined item remembers its first description; a non-null
                // predefinedDescription is what marks it predefined.
                this.predefinedDescription = description;
            }
            CalculateLabel();
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="obj">The object to compare with the current object. </param>
        public override bool Equals(object obj)
        {
            EventIdItem item = obj as EventIdItem;
            if (item == null)
            {
                return false;
            }

            return eventId == item.eventId;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            return eventId.GetHashCode();
        }

        /// <summary>
        /// Convert an object to string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return label;
        }

        /// <summary>
        /// Gets flag indicating whether it is a predefined event.
        /// </summary>
        public bool Predefined { 
            get { 
                return predefinedDescription != null; 
            } 
        }

        /// <summary>
        /// Gets flag indicating that the description has been modified compared to VisualGuard predefined.
        /// </summary>
        public bool PredefinedDescriptionModified {
            get
            {
                // Always false for custom items, since they have no predefined description.
                return predefinedDescription != null && predefinedDescription != description;
            }
        }

        /// <summary>
        /// Reset predefined values.
        /// </summary>
        public void RestorePredefinedDescription()
        {
            // Custom items are left unchanged.
            if (predefinedDescription != null)
            {
                description = predefinedDescription;
                CalculateLabel();
            }
        }

        /// <summary>
        /// Gets/sets current description.
        /// </summary>
        public string Description { 
            get { 
                return description; 
            } 
            set { 
                description = value;
                // The label caches the id and description, so every change to the description must
                // recalculate it.
                CalculateLabel();
            } 
        }

        /// <summary>
        /// Gets VisualGuard predefined description.
        /// </summary>
        public string PredefinedDescription
        {
            get
            {
                return predefinedDescription;
            }
        }

        /// <summary>
        /// Create label based on current data.
        /// </summary>
        private void CalculateLabel()
        {
            // The id is zero-padded to five digits in the invariant culture, for example 42 with
            // "Login" gives "00042 Login".
            label = String.Format("{0} {1}", eventId.ToString("00000", CultureInfo.InvariantCulture.NumberFormat), description);
        }

        /// <summary>
        /// Convert list to contain only custom event ids from it.
        /// </summary>
        /// <param name="list">Full list</param>
        /// <returns>Custom event ids</returns>
        public static List<EventIdItem> ConvertToCustomList(List<EventIdItem> list)
        {
            List<EventIdItem> newList = new List<EventIdItem>();
            foreach (EventIdItem item in list)
            {
                // Keeps custom ids plus predefined ids whose description differs from the
                // predefined one; unchanged predefined ids are dropped.
                if (!item.Predefined || item.PredefinedDescriptionModified)
                {
                    newList.Add(item);
                }
            }

            return newList;
        }

        public int EventId { 
            get { 
                return eventId; 
            } 
        }

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer that indicates the relative order of the objects being compared. A null <paramref name="other"/> sorts after this object.
        /// </returns>
        /// <param name="other">An object to compare with this object.</param>
        public int CompareTo(EventIdItem other)
        {
            if (other == null)
            {
                // A null other sorts after this item.
                return -1;
            }
            return eventId.CompareTo(other.eventId);
        }
    }
}
