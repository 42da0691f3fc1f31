using System;
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Security.Permission
{
    /// <summary>
    /// An action of a PowerBuilder application: what the application runs (Action, ActionType,
    /// ActionParam) on which object (Target) when an object raises an event (CallingObj,
    /// CallingEvent), under a condition. Its settings are kept in the action's properties, so the
    /// permission stores them as it stores any action.
    /// </summary>
    [Serializable]
    public class VGPBGrantedAction : VGGrantedAction
    {
        public VGPBGrantedAction()
        {
        }

        /// <summary>What the application runs.</summary>
        public new string Action
        {
            get { return Get("Action"); }
            set { Set("Action", value); }
        }

        public string ActionCondition
        {
            get { return Get("ActionCondition"); }
            set { Set("ActionCondition", value); }
        }

        public string ActionParam
        {
            get { return Get("ActionParam"); }
            set { Set("ActionParam", value); }
        }

        public string ActionType
        {
            get { return Get("ActionType"); }
            set { Set("ActionType", value); }
        }

        public string CallingEvent
        {
            get { return Get("CallingEvent"); }
            set { Set("CallingEvent", value); }
        }

        public string CallingObj
        {
            get { return Get("CallingObj"); }
            set { Set("CallingObj", value); }
        }

        /// <summary>The object the action is run on; it is also the action's target type.</summary>
        public string Target
        {
            get { return Get("Target"); }
            set
            {
                Set("Target", value);
                base.Action.TargetType = value;
            }
        }

        public string Tag
        {
            get { return Get("Tag"); }
            set { Set("Tag", value); }
        }

        /// <summary>The event the application triggers, for an action of type "event".</summary>
        public string EventToExecute
        {
            get { return Get("EventToExecute"); }
            set { Set("EventToExecute", value); }
        }

        /// <summary>The name the editor gives the action (calling object, action and target), kept with its settings.</summary>
        public new string DisplayName
        {
            get { return Get("DisplayName") ?? base.DisplayName; }
            set { Set("DisplayName", value); }
        }

        /// <summary>The description the editor writes (target, action or event, parameters, condition), kept with its settings.</summary>
        public new string Description
        {
            get { return Get("Description") ?? base.Description; }
            set { Set("Description", value); }
        }

        private string Get(string name)
        {
            string value;
            return base.Action.Properties.TryGetValue(name, out value) ? value : null;
        }

        private void Set(string name, string value)
        {
            base.Action.Properties[name] = value;
        }
    }
}
