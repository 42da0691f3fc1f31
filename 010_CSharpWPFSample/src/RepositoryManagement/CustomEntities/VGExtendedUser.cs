/*
 * Carries, in one object, the fields needed to create a membership user. UserManagement.CreateUser
 * reads each property and passes it to the membership CreateUser call.
 */
namespace CSharpWPFSample.RepositoryManagement.CustomEntities
{
    public class VGExtendedUser
    {
        public string Email { get; set; }
        public string UserName { get; set; }
        public string Comment { get; set; }
        public string Password { get; set; }
        public string PasswordQuestion { get; set; }
        public string PasswordAnswer { get; set; }
        public bool IsApproved { get; set; }        

        /// <summary>
        /// The arguments are not in property order: isApproved comes third, before email.
        /// </summary>
        public VGExtendedUser(string username, string password, bool isApproved, string email, string comment, string passwordquestion, string passwordanswer)
        {
            UserName = username;
            Password = password;
            Email = email;
            Comment = comment;
            PasswordQuestion = passwordquestion;
            PasswordAnswer = passwordanswer;
            IsApproved = isApproved;
        }
    }
}
