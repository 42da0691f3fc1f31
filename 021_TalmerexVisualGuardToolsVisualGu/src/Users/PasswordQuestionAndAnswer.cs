/*
 * Carries a password question and its answer, together with the credential and password policy
 * they belong to, as one serializable value. The constructor treats an empty question as no
 * question and then drops the answer as well. The question/answer dialog and the property editor
 * pass this value back and forth, and ToString shows it with the answer masked.
 */
using System;
using System.Security.Permissions;
using System.Security.Principal;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Authentication;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    [Serializable()]
    public class PasswordQuestionAndAnswer
    {
        string answer;
        string question;
        VGICredentialInformation credential;
    	VGPasswordPolicy passwordPolicyProvider;

        public PasswordQuestionAndAnswer(string question, string answer, VGICredentialInformation credential, VGPasswordPolicy passwordPolicyProvider)
        {
            this.answer = answer;
            // An empty question is turned into null, so "" and null mean the same thing from here
            // on.
            if (question != null && question.Length == 0)
            {
                question = null;
            }
            if (question == null)
            {
                // With no question, the answer is dropped too: ("", "blue") stores null for both.
                this.answer = null;
            }
            this.question = question;
            this.credential = credential;
        	this.passwordPolicyProvider = passwordPolicyProvider;
        }

        public VGICredentialInformation Credential
        {
            get
            {
                return credential;
            }
        }
        public override string ToString()
        {
            // This is null whenever no question was given, because the constructor turns "" into
            // null.
            if (question == null)
            {
                return SR.NoneText;
            }
            // The answer is never shown; question "Pet?" displays as "Pet? (******)".
            return question + " (******)";
        }

		public VGPasswordPolicy PasswordPolicyProvider
		{
			get
			{
				return passwordPolicyProvider;
			}
		}

		public string Answer
        {
            get
            {
                return answer;
            }
        }

        public string Question
        {
            get
            {
                return question;
            }
        }

    }


}
