/*
 * Serializable user record holding identity, contact details, a status bit word and stored
 * passwords. IsActivated and PasswordNeverExpires each own one UserStatus bit inside the int that
 * Status exposes, so assigning Status replaces both. CheckPassword compares its input against the
 * Password getter and may cache that input, which Password then returns ahead of the stored list
 * until the next check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using VELTATIA.TRS.Viewer.Entity;

namespace VELTATIA.TRS.Viewer.UserManagement.Entity
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read a TrsVwrUserProfile wherever a TrsVwrUser is
    /// declared.
    /// </summary>
    [DataContract]
	[XmlInclude(typeof(TrsVwrUserProfile))]
    public class TrsVwrUser : IUserGroup
    {
        private bool _isSystem = false;
        private string _firstName = string.Empty;
        private string _midInitial = string.Empty;
        private string _lastName = string.Empty;
        private string _email = string.Empty;
        private int _isDeleted = 0;
        private int _type = 0;
        private int _status = 0;
        private UserType userType;
        private string _latestPassword;
        
        /// <summary>
        /// DataContractSerializer runs neither this constructor nor the field initializers, so a
        /// deserialized user keeps only what the payload held; Passwords and the string fields may
        /// then be null.
        /// </summary>
        public TrsVwrUser()
        {
            _type = Convert.ToInt32(ObjectType.User);
            Passwords = new List<string>();
        }

        [DataMember]
        public string Name { get; set; }

        public string DescriptionName
        {
            get
            {
                if (string.IsNullOrEmpty(this.LastName))
                {
                    return string.Format("{0} ({1})", this.FirstName, this.FullName).Trim();
                }
                else
                {
                    return string.Format("{0} {1} ({2})", this.FirstName, this.LastName, this.FullName).Trim();
                }
            }
        }

        /// <summary>
        /// Prefixes Name with Domain and a backslash only when Domain is non-empty; otherwise
        /// returns Name as is, which may be null.
        /// </summary>
        public string FullName
        {
            get
            {
                if (Domain != null && Domain.Length > 0)
                    return Domain + @"\" + Name;

                return Name;
            }
        }

        [DataMember]
        public bool IsSystem
        {
            get => _isSystem;
            set => _isSystem = value;
        }

        [DataMember]
        public string Token { get; set; }

        [DataMember]
        public int IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        [DataMember]
        public UserType UserType
        {
            get { return userType; }
            set { userType = value; }
        }

        [DataMember]
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        [DataMember]
        public string MiddleInitial
        {
            get { return _midInitial; }
            set { _midInitial = value; }
        }

        [DataMember]
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        [DataMember]
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        [DataMember]
        public int UserGroupType
        {
            get { return _type; }
            set { _type = value; }
        }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public Int64 ID { get; set; }

        [DataMember]
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember]
        public DateTime LastLogonDate { get; set; }

        [DataMember]
        public DateTime LastPasswordChangeDate { get; set; }

        /// <summary>
        /// Stored inverted: the user counts as activated while the Deactivated bit is clear, and
        /// the setter changes only that bit of _status.
        /// </summary>
        [DataMember]
        public bool IsActivated
        {
            get { return (_status & (int) UserStatus.Deactivated) == 0; }
            set
            {
                if (value)
                    _status &= ~(int) UserStatus.Deactivated;
                else
                    _status |= (int) UserStatus.Deactivated;
            }
        }

        [DataMember]
        public bool PasswordNeverExpires
        {
            get { return (_status & (int) UserStatus.PasswordNeverExpires) > 0; }
            set
            {
                if (value)
                    _status |= (int) UserStatus.PasswordNeverExpires;
                else
                    _status &= ~(int) UserStatus.PasswordNeverExpires;
            }
        }

        /// <summary>
        /// Clearing _latestPassword first makes Password fall back to the stored list for the
        /// comparison. An empty stored password caches the input but returns false; a match caches
        /// the input and returns true; a mismatch caches nothing. Example: a local user with
        /// Passwords [x] who checks x gets true, and Password then returns x.
        /// </summary>
        public bool CheckPassword(string password)
        {
            var result = false;
            _latestPassword = null;

            if (Password == string.Empty)
            {
                _latestPassword = password;
            }
            else
            {
                result = password == Password;

                if (result)
                {
                    _latestPassword = password;
                }
            }

            return result;
        }

        [DataMember]
        public List<string> Passwords { get; set; }

        /// <summary>
        /// Returns the value cached by CheckPassword, else Passwords[0] for a LocalUser, else an
        /// empty string. Passwords.Count is read before UserType, so a null list throws for any
        /// user type once nothing is cached.
        /// </summary>
        public string Password
        {
            get
            {
                if (_latestPassword != null)
                {
                    return _latestPassword;
                }

                if (Passwords.Count > 0 && UserType == UserType.LocalUser)
                    return Passwords[0];

                return string.Empty;
            }
        }

        [DataMember]
        public string Culture { get; set; }

        [DataMember]
        public List<UserMapping> DmsMappings { get; set; }
    }
}
