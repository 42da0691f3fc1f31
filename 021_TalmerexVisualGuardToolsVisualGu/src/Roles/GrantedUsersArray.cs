using System;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using System.Collections.Generic;
using System.Text;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{

	/// <summary>
	/// A collection of users.
	/// </summary>
	public class GrantedUsersArray : IDisposable
	{
		/// <summary>
		/// The role owning the users.
		/// </summary>
		private RoleNode role;
		/// <summary>
		/// The list of users.
		/// </summary>
		private List<VGMembershipUser> users = new List<VGMembershipUser>();



		#region Properties

		/// <summary>
		/// The setter copies the given list, so later changes to the caller's list do not reach
		/// this collection; null becomes an empty list.
		/// </summary>
		public List<VGMembershipUser> Users
		{
			get { return this.users; }
			set { if (value == null)
                    this.users = new List<VGMembershipUser>();
                else
                    this.users = new List<VGMembershipUser>(value); }
		}


		/// <summary>
		/// Returns the live list, not a copy, so changes through it alter this collection.
		/// </summary>
		public IList<VGMembershipUser> UsersList
		{
			get {  return this.users; }
		}

		        /// <summary>
        /// Gets the <see cref="RoleNode"/> of the collection.
        /// </summary>
        public RoleNode Role
        {
			get { return this.role; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GrantedUsersArray"/> class.
		/// </summary>
		/// <param name="role">The owner of the current array</param>
		public GrantedUsersArray(RoleNode role)
		{
			// A role is required; ToString and the editors read it.
			VGArgumentValidation.CheckForNullReference(role, "role");
			this.role = role;
		}

		#endregion

		#region Methods

        /// <summary>
        /// Adds the specified user.
        /// </summary>
        /// <param name="user">The user.</param>
        public void Add(VGMembershipUser user)
		{
			this.users.Add(user);
		}

        /// <summary>
        /// Deletes the specified user.
        /// </summary>
        /// <param name="user">The user.</param>
        public void Delete(VGMembershipUser user)
		{
			// Null is ignored rather than passed on to the list.
			if (user == null)
			{
				return;
			}
            this.users.Remove(user);
		}

		/// <summary>
		/// Determines whether the array contains the specified user.
		/// </summary>
		/// <param name="user">The user.</param>
		public bool Contains(VGMembershipUser user)
		{
			if (user == null)
			{
				return false;
			}
            return this.users.Contains(user);
		}


		#endregion

		#region overrides

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// A disposed role yields null so the property grid shows no text for it.
			if (this.role.IsDisposed)
			{
				return null;
			}

			if (this.users == null || this.users.Count == 0)
			{
				return SR.NoneText;
			}
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < this.users.Count; i++)
			{
				// Stops once the text passes 500 characters; the check runs before appending, so
				// one more name may push it slightly past that.
				if (sb.Length > 500)
				{
					sb.Append("...");
					break;
				}
				sb.Append(this.users[i].UserName);
				sb.Append(',');
			}
			// Drops the last character, which is the trailing comma, or the final dot of "..."
			// when the list was cut short.
			if (sb.Length > 0)
			{
				sb.Remove(sb.Length - 1, 1);
			}

			return SR.GrantedUsersPropertyText(sb);
		}

		#endregion



		#region Others

		/// <summary>
		/// Gets the number of users
		/// </summary>
		/// <value>The count.</value>
		public int Count { get { return this.users.Count; } }


		#endregion


		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		void IDisposable.Dispose()
		{
			this.Dispose();
		}

		/// <summary>
		/// Only the disposing path clears the fields; the finalizer path touches nothing managed.
		/// After disposal Count, Contains and ToString will fail on the null list.
		/// </summary>
		private void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.role = null;
                this.users = null;
            }
        }
        #endregion


        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="GrantedUsersArray" /> is reclaimed by garbage collection.
        /// </summary>
        ~GrantedUsersArray()
		{
            Dispose(false);
		}
	}

}
