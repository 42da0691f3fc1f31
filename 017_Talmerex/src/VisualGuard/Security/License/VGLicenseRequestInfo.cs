using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.License
{
    /// <summary>A licence key request made for a repository, and where it stands (kept in repository.json).</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGLicenseRequestInfo
    {
        public enum RequestStatus
        {
            None = 0,
            NotRequested = None,
            NoRequest = None,
            Requested,
            Pending = Requested,
            RequestInProgress = Requested,
            InProgress = Requested,
            Processing = Requested,
            Received,
            WaitingKey,
            Accepted,
            Installed,
            Active = Installed,
            ProcessComplete = Installed,
            Denied,
            Rejected = Denied
        }

        public enum RequestedNumberType
        {
            SpecifiedNumber,
            Express,
            MaximumAllowed,
            Unlimited
        }

        /// <summary>How many users the request asks for.</summary>
        [JsonObject(MemberSerialization.OptIn)]
        public class RequestedNumberOfUser
        {
            public RequestedNumberOfUser()
            {
            }

            public RequestedNumberOfUser(int number)
            {
                Type = RequestedNumberType.SpecifiedNumber;
                Number = number;
            }

            public RequestedNumberOfUser(RequestedNumberType type)
            {
                Type = type;
            }

            [JsonProperty]
            public RequestedNumberType Type { get; set; }

            [JsonProperty]
            public int Number { get; set; }

            /// <summary>The number of users asked for (0 unless a number is specified).</summary>
            public int NumberOfUser => Type == RequestedNumberType.SpecifiedNumber ? Number : 0;

            public override string ToString() => Type == RequestedNumberType.SpecifiedNumber ? Number.ToString() : Type.ToString();
        }

        public VGLicenseRequestInfo()
        {
        }

        /// <summary>A new request of the contact given for the repository, its installation (machineId) and product.</summary>
        public VGLicenseRequestInfo(Guid repositoryId, string email, string name, string lastName, string company, string phoneNumber, System.Globalization.CultureInfo culture, string state, string comments, RequestedNumberOfUser maxUsers, string machineId, string productName)
        {
            RepositoryId = repositoryId;
            Email = email;
            Name = name;
            LastName = lastName;
            Company = company;
            PhoneNumber = phoneNumber;
            CultureName = culture == null ? string.Empty : culture.Name;
            State = state;
            Comments = comments;
            MaxUsers = maxUsers;
            MachineId = machineId;
            ProductName = productName;
            Status = RequestStatus.NotRequested;
        }

        [JsonProperty]
        public Guid RepositoryId { get; set; }

        /// <summary>The language of the contact's country (culture name).</summary>
        [JsonProperty]
        public string CultureName { get; set; }

        [JsonProperty]
        public string Comments { get; set; }

        /// <summary>The installation the key is asked for (the repository licence's serial number).</summary>
        [JsonProperty]
        public string MachineId { get; set; }

        [JsonProperty]
        public string ProductName { get; set; }

        [JsonProperty]
        public string RequestId { get; set; }

        [JsonProperty]
        public RequestStatus Status { get; set; }

        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public string LastName { get; set; }

        [JsonProperty]
        public string Company { get; set; }

        [JsonProperty]
        public string Email { get; set; }

        [JsonProperty]
        public string PhoneNumber { get; set; }

        [JsonProperty]
        public string State { get; set; }

        [JsonProperty]
        public RequestedNumberOfUser MaxUsers { get; set; }

        [JsonProperty]
        public DateTime RequestDate { get; set; } = DateTime.Now;

        /// <summary>What the licence server answered (the serial number, or why the request was refused).</summary>
        [JsonProperty]
        public string ReturnedData { get; set; } = string.Empty;
    }
}
