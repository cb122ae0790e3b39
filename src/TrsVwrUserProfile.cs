/*
 * User record extended with a list of preferences, plus a constructor that copies an existing
 * TrsVwrUser field by field.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VELTATIA.TRS.Viewer.UserManagement.Entity
{
    [DataContract]
    public class TrsVwrUserProfile : TrsVwrUser
    {
        /// <summary>
        /// XmlSerializer requires a public parameterless constructor.
        /// </summary>
        public TrsVwrUserProfile()
        {
        }

        /// <summary>
        /// The copy is shallow: the Passwords and DmsMappings lists are shared with user, and
        /// UserPreferences stays null. Status is assigned last among the status members and
        /// replaces the whole bit word, so the result equals user.Status. The private
        /// _latestPassword is not copied, so Password on the copy falls back to Passwords. A null
        /// user throws at the first line.
        /// </summary>
        public TrsVwrUserProfile(TrsVwrUser user)
        {
            this.Culture = user.Culture;
            this.Description = user.Description;
            this.DmsMappings = user.DmsMappings;
            this.Domain = user.Domain;
            this.Email = user.Email;
            this.FirstName = user.FirstName;
            this.ID = user.ID;
            this.IsActivated = user.IsActivated;
            this.IsDeleted = user.IsDeleted;
            this.LastLogonDate = user.LastLogonDate;
            this.LastName = user.LastName;
            this.LastPasswordChangeDate = user.LastPasswordChangeDate;
            this.MiddleInitial = user.MiddleInitial;
            this.Name = user.Name;
            this.PasswordNeverExpires = user.PasswordNeverExpires;
            this.Passwords = user.Passwords;
            this.Status = user.Status;
            this.Token = user.Token;
            this.UserGroupType = user.UserGroupType;
            this.UserType = user.UserType;
            this.IsSystem = user.IsSystem;
        }
        
        [DataMember]
        public List<UserPreference> UserPreferences { get; set; }
    }
    
}
