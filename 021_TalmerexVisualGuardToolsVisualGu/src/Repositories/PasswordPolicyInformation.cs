using System;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
	internal class PasswordPolicyInformation
	{
		/// <summary>
		/// Retourne le message qui décrit la PasswordPolicy courante c'est à dire le nombre de caractères requis, la longueur minimale du mot de passe
		/// le nombre de logons attempts autorisés , le délai de reset des tentatives de login raté et l'expression régulière que doit respecter le mot de passe fort
		/// </summary>
		public static string GetPasswordPolicyMessage(VGSecurityRuntime Runtime)
		{
			// MaxAge is in ticks, with long.MaxValue meaning the password never expires. Example:
			// 25,920,000,000,000 ticks is 30 days.
			string passwordDuration = Runtime.PasswordPolicy.MaxAge == long.MaxValue? SR.PasswordNeverExpires : SR.PasswordExpiresAfter(Math.Round(new TimeSpan(Runtime.PasswordPolicy.MaxAge).TotalDays));
			// The shown count is one less than GraceLoginsAllowed, floored at zero: 3 gives 2, 0
			// gives 0.
			int GraceLogInCount = Runtime.PasswordPolicy.GraceLoginsAllowed == 0 ? 0 : Runtime.PasswordPolicy.GraceLoginsAllowed - 1;
			return SR.PasswordPolicyInformation(
				Runtime.PasswordPolicy.MinRequiredPasswordLength, 
				Runtime.PasswordPolicy.MinRequiredNonAlphanumericCharacters, 
				passwordDuration, 
				Runtime.PasswordPolicy.PasswordStrengthRegularExpression,
				Runtime.PasswordPolicyMessage,
				Runtime.PasswordPolicy.HistoryLength,
				GraceLogInCount,
				Runtime.PasswordPolicy.ConsecutiveBadLoginsAllowed,
				Runtime.PasswordPolicy.PasswordAttemptWindow
				); 
		}
	}
}
