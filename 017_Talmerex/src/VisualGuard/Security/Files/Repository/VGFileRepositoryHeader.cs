using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Files.Repository
{
    /// <summary>The repository.json file of a file repository: who it is and its rules.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGFileRepositoryHeader
    {
        [JsonProperty]
        public Guid Id { get; set; } = Guid.NewGuid();

        [JsonProperty]
        public string Name { get; set; }

        /// <summary>Version of the file layout.</summary>
        [JsonProperty]
        public int FormatVersion { get; set; } = 1;

        [JsonProperty]
        public DateTime CreationDate { get; set; } = DateTime.Now;

        /// <summary>Whether WriteLog entries are kept (in log.jsonl).</summary>
        [JsonProperty]
        public bool LogEnabled { get; set; } = true;

        /// <summary>Passwords shorter than this are refused (0: no rule).</summary>
        [JsonProperty]
        public int MinimumPasswordLength { get; set; }

        /// <summary>Wrong passwords in a row that lock an account (0: never locked).</summary>
        [JsonProperty]
        public int MaxBadLogins { get; set; } = 5;

        /// <summary>Days a password stays valid (0: never expires).</summary>
        [JsonProperty]
        public int PasswordValidityDays { get; set; }

        [JsonProperty]
        public bool RequiresUniqueEmail { get; set; }

        [JsonProperty]
        public bool RequiresQuestionAndAnswer { get; set; }

        [JsonProperty]
        public bool EnablePasswordReset { get; set; } = true;

        /// <summary>Largest number of accounts the repository accepts.</summary>
        [JsonProperty]
        public int MaxUsers { get; set; } = int.MaxValue;
    }
}
