/*
 * Collects the inputs of an event log search in one Hashtable, keyed by the string name of an
 * EventLogSearchInputParameterTypes value. SetParam inserts a value or overwrites the existing
 * one, and each getter reads it back, throwing a plain Exception when the key is absent, so
 * callers test ContainsKey before reading an optional value. The getters differ in how they
 * convert: the dates go through Convert.ToDateTime, the application uses an "as" cast, and the int
 * and category getters unbox directly. A value must therefore be stored with exactly the type its
 * getter expects.
 */
#region Using Directives

using System;
using System.Collections;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Logging;

#endregion

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.SearchEventLog
{
    /// <summary>
    /// This class allows user to set the required parameters for performing the Search Operation
    /// </summary>
    class EventLogSearchCriteriaInputParams
    {
        /// <summary>
        /// Adding the Parameter
        /// </summary>
        internal void SetParam(EventLogSearchInputParameterTypes type,Object value)
        {
            // Keys are always type.ToString(), so every read must use the same conversion.
            // Hashtable.Add throws on a duplicate key, which is why an existing entry is
            // overwritten instead. Calling SetParam twice for one type keeps only the last value.
            if (!htValues.ContainsKey(type.ToString()))
            {
                htValues.Add(type.ToString(), value);
                
            }
            else
            {
                htValues[type.ToString()] = value;
            }
        }

        /// <summary>
        /// Checks wheter the parameter list contains the parameter or not
        /// </summary>
        internal bool ContainsKey(EventLogSearchInputParameterTypes type)
        {
            // Used by the search classes to guard each optional read, because the typed getters
            // below throw when the key is absent.
            return htValues.ContainsKey(type.ToString());
        }

        /// <summary>
        /// StartDate property
        /// </summary>
        internal DateTime StartDate
        {
            get 
            {
                // Absence raises a generic Exception rather than returning a default value.
                if (htValues.ContainsKey(EventLogSearchInputParameterTypes.StartDate.ToString()))
                {
                    // Convert.ToDateTime accepts a stored DateTime or a convertible string, and a
                    // stored null converts to DateTime.MinValue.
                    return Convert.ToDateTime(htValues[EventLogSearchInputParameterTypes.StartDate.ToString()]);
                }
                else
                    throw new Exception("No such parameter found");
            }

        }

        /// <summary>
        /// EndDate property
        /// </summary>
        internal DateTime EndDate
        {
            get
            {
                if (htValues.ContainsKey(EventLogSearchInputParameterTypes.EndDate.ToString()))
                {
                    return Convert.ToDateTime(htValues[EventLogSearchInputParameterTypes.EndDate.ToString()]);
                }
                else
                    throw new Exception("No such parameter found");
            }
        }

        /// <summary>
        /// VGApplication Property
        /// </summary>
        internal VGApplication objVGApplication
        {
            get
            {
                if (htValues.ContainsKey(EventLogSearchInputParameterTypes.VGApplication.ToString()))
                {
                    // The "as" cast gives null instead of throwing when the stored object is not a
                    // VGApplication. Callers treat null as meaning no application filter.
                    return htValues[EventLogSearchInputParameterTypes.VGApplication.ToString()] as VGApplication;
                }
                else
                    throw new Exception("No such parameter found");
            }
        }

        /// <summary>
        /// EventID property
        /// </summary>
        internal int EventId
        {
            get
            {
                if (htValues.ContainsKey(EventLogSearchInputParameterTypes.EventID.ToString()))
                {
                    // This is a direct unbox, so the stored value must be a boxed int. A stored
                    // long or string throws InvalidCastException.
                    return (int)htValues[EventLogSearchInputParameterTypes.EventID.ToString()];
                }
                else
                    throw new Exception("No such parameter found");
            }
        }

        /// <summary>
        /// VGLogCategory property
        /// </summary>
        internal VGLogCategory objVGLogCategory
        {
            get
            {
                if (htValues.ContainsKey(EventLogSearchInputParameterTypes.VGLogCategory.ToString()))
                {
                    // Unboxing to the enum needs a boxed VGLogCategory, or a boxed value of its
                    // underlying type, in the table.
                    return (VGLogCategory)htValues[EventLogSearchInputParameterTypes.VGLogCategory.ToString()];
                }
                else
                    throw new Exception("No such parameter found");
            }
        }

        /// <summary>
        /// PageIndex Property
        /// </summary>
        internal int PageIndex
        {
            get
            {
                if (htValues.ContainsKey(EventLogSearchInputParameterTypes.PageIndex.ToString()))
                {
                    // Same unboxing rule as EventId: PageIndex must be stored as an int.
                    return (int)htValues[EventLogSearchInputParameterTypes.PageIndex.ToString()];
                }
                else
                    throw new Exception("No such parameter found");
            }
        }

        /// <summary>
        /// Page Size Property
        /// </summary>
        internal int PageSize
        {
            get
            {
                if (htValues.ContainsKey(EventLogSearchInputParameterTypes.PageSize.ToString()))
                {
                    // Same unboxing rule as EventId: PageSize must be stored as an int.
                    return (int)htValues[EventLogSearchInputParameterTypes.PageSize.ToString()];
                }
                else
                    throw new Exception("No such parameter found");
            }
        }

        /// <summary>
        /// Get the parameter Value
        /// </summary>
        internal T GetValue<T>(EventLogSearchInputParameterTypes type)
        {
            if (htValues.ContainsKey(type.ToString()))
            {
                // The (T) cast unboxes or reference-casts the stored object, so T must match the
                // type it was stored with, or InvalidCastException is thrown.
                return (T)htValues[type.ToString()];
            }
            else
                throw new Exception("No such parameter found");
        }

        /// <summary>
        /// Adding the Parameter
        /// </summary>
        internal void SetParam<T>(EventLogSearchInputParameterTypes type, T value)
        {
            if (!htValues.ContainsKey(type.ToString()))
            {
                // The generic overload boxes value into the Hashtable and applies the same
                // insert-or-overwrite rule as the object overload.
                htValues.Add(type.ToString(), value);

            }
            else
            {
                htValues[type.ToString()] = value;
            }
        }

        /// <summary>
        /// Private Fields
        /// </summary>
        private Hashtable htValues = new Hashtable();


    }
}
