using System;
using System.Reflection;
using Talmerex.VisualGuard.Security.Action;

namespace Talmerex.VisualGuard.Security.Permission
{
    /// <summary>A security action of a permission, as the console shows and edits it.</summary>
    public class VGAction : Talmerex.VisualGuard.Security.Membership.VGIDocumentationMembershipObject
    {
        private VGGrantedAction granted;

        public VGAction(VGGrantedAction granted)
        {
            this.granted = granted ?? throw new ArgumentNullException("granted");
        }

        public Guid Id => granted.Id;

        /// <summary>The granted action (a <see cref="VGGrantedAction"/>).</summary>
        public object InternalAction => granted;

        public Type ActionType => granted.Action.GetType();

        /// <summary>The name the kind of action is shown under.</summary>
        public string DisplayName
        {
            get
            {
                VGActionDisplayNameAttribute attribute = ActionType.GetCustomAttribute<VGActionDisplayNameAttribute>();
                return attribute == null ? ActionType.Name : attribute.DisplayName;
            }
        }

        /// <summary>What the action does: the target type and the properties it sets.</summary>
        public string Description
        {
            get
            {
                System.Text.StringBuilder text = new System.Text.StringBuilder(granted.Action.TargetType ?? string.Empty);
                foreach (var property in granted.Action.Properties)
                {
                    text.Append(text.Length > 0 ? "; " : string.Empty).Append(property.Key).Append(" = ").Append(property.Value);
                }
                return text.ToString();
            }
        }

        /// <summary>Replaces the action's content (its identity stays).</summary>
        public void SetData(VGGrantedAction data)
        {
            data.Action.Id = granted.Id;
            granted = data;
        }

        public void SetAction(VGIGrantedAction action)
        {
            SetData(action as VGGrantedAction ?? new VGGrantedAction(action.Action));
        }

        public override string ToString() => DisplayName;
    }
}
