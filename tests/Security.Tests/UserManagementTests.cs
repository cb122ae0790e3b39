/*
 * xUnit tests that pin down the user-management entities through their public behaviour: naming,
 * independent status flags, password checks for local and domain users, what a profile takes over
 * from its user, how object access is recorded, and survival through DataContractSerializer and
 * XmlSerializer round trips. RoundTrip writes a value to a memory stream and reads it back, and
 * LocalUser builds the same local user with any number of stored passwords. Each test builds its
 * own objects, so no state is shared between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using VELTATIA.TRS.Viewer.Entity;
using VELTATIA.TRS.Viewer.UserManagement.Entity;
using VELTATIA.TRS.Viewer.UserManagement.Entity.Constants;
using VELTATIA.TRS.Viewer.UserManagement.Entity.Exceptions;
using Xunit;

namespace Security.Tests
{
    public class UserManagementTests
    {
        /// <summary>
        /// Serializes the value with a DataContractSerializer built for the static type T, rewinds,
        /// and deserializes a new object, so assertions on the result see only what the data
        /// contract carries.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T) serializer.ReadObject(stream);
            }
        }

        /// <summary>
        /// Builds a local user named jdoe with first and last names; params lets a test pass no
        /// passwords to get a user with none stored.
        /// </summary>
        private static TrsVwrUser LocalUser(params string[] passwords)
        {
            var user = new TrsVwrUser { Name = "jdoe", FirstName = "John", LastName = "Doe", UserType = UserType.LocalUser };
            user.Passwords.AddRange(passwords);
            return user;
        }

        [Fact]
        public void NamesAUserWithAndWithoutDomainOrLastName()
        {
            var user = LocalUser();
            user.Domain = "CORP";
            // With a domain set, FullName joins domain and name with a backslash, and
            // DescriptionName puts it in parentheses after the first and last names.
            Assert.Equal(@"CORP\jdoe", user.FullName);
            Assert.Equal(@"John Doe (CORP\jdoe)", user.DescriptionName);

            // Clearing both shows the fallbacks: FullName becomes the bare name and
            // DescriptionName drops the missing last name.
            user.Domain = null;
            user.LastName = null;
            Assert.Equal("jdoe", user.FullName);
            Assert.Equal("John (jdoe)", user.DescriptionName);
        }

        [Fact]
        public void StatusBitsAreSetAndClearedOneAtATime()
        {
            var user = LocalUser();
            Assert.True(user.IsActivated);

            // Setting one flag must not touch the other, so both bits end up set and Status is 1 |
            // 2 = 3.
            user.PasswordNeverExpires = true;
            user.IsActivated = false;
            Assert.False(user.IsActivated);
            Assert.True(user.PasswordNeverExpires);
            Assert.Equal((int) (UserStatus.Deactivated | UserStatus.PasswordNeverExpires), user.Status);

            // Clearing PasswordNeverExpires leaves Deactivated in place, and once the user is
            // reactivated no bit remains, so Status is 0.
            user.PasswordNeverExpires = false;
            Assert.False(user.IsActivated);
            user.IsActivated = true;
            Assert.Equal(0, user.Status);
        }

        [Fact]
        public void ChecksAPasswordAgainstTheStoredOne()
        {
            var user = LocalUser("secret");
            Assert.False(user.CheckPassword("wrong"));
            // A check, wrong or right, leaves the stored password unchanged.
            Assert.Equal("secret", user.Password);
            Assert.True(user.CheckPassword("secret"));
            Assert.Equal("secret", user.Password);
        }

        [Fact]
        public void WithoutAStoredPasswordCheckFailsAndKeepsWhatItWasGiven()
        {
            // With no stored password the check fails, yet Password afterwards reads back as the
            // given string, and a second check with that same string still fails.
            var none = LocalUser();
            Assert.False(none.CheckPassword("given"));
            Assert.Equal("given", none.Password);
            Assert.False(none.CheckPassword("given"));

            var domainUser = LocalUser("secret");
            // A domain user fails the check even with the right stored password, and Password
            // still reads back as that string.
            domainUser.UserType = UserType.DomainUser;
            Assert.False(domainUser.CheckPassword("secret"));
            Assert.Equal("secret", domainUser.Password);
            Assert.False(domainUser.CheckPassword("secret"));
        }

        [Fact]
        public void ProfileCopiesTheUserAndHoldsPreferences()
        {
            var user = LocalUser("secret");
            user.Domain = "CORP";
            user.ID = 7;
            user.IsActivated = false;
            // A list is assigned here so the assertion below can require the profile to share this
            // same list instance rather than a copy.
            user.DmsMappings = new List<UserMapping> { new UserMapping { Dms = "dms", MappedUserName = "jd" } };

            var profile = new TrsVwrUserProfile(user)
            {
                UserPreferences = new List<UserPreference>
                {
                    new UserPreference { UserKey = 7, ConfigName = UserPreferenceConst.PDF_OPEN_JAVASCRIPT, ConfigValue = "true" }
                }
            };

            // Every user-side value asserted here, from name and domain to ID, status, mappings
            // and stored password, comes from the profile constructor.
            Assert.Equal(@"CORP\jdoe", profile.FullName);
            Assert.Equal(7, profile.ID);
            Assert.False(profile.IsActivated);
            Assert.Same(user.DmsMappings, profile.DmsMappings);
            Assert.True(profile.CheckPassword("secret"));
            Assert.Equal("true", profile.UserPreferences[0].ConfigValue);
        }

        [Fact]
        public void RecordsAccessToAnObject()
        {
            var group = new TrsVwrGroup { ID = 3, Name = "Readers" };
            var access = new ObjectAccess
            {
                TypeCode = group.UserGroupType,
                ObjectKey = group.ID,
                Privilege = (long) (ViewerAccessPrivilege.Read | ViewerAccessPrivilege.Write) | (long) VLMPrivileges.ReadLink,
            };

            Assert.Equal(ObjectType.Group, access.Type);
            // A plain user's UserGroupType is ObjectType.User, while the group's is Group, which
            // is why access.Type above reads Group.
            Assert.Equal((int) ObjectType.User, new TrsVwrUser().UserGroupType);
            Assert.NotEqual(0, access.Privilege & (long) VLMPrivileges.ReadLink);
            // DeleteTMFView was never ORed in, so ANDing it with the mask must give zero.
            Assert.Equal(0, access.Privilege & (long) ViewerAccessPrivilege.DeleteTMFView);

            var module = new ModulePrivilege { Privilege = new Privilege(), M1 = true, M3 = true };
            Assert.True(module.M1 && module.M3 && !module.M2);
        }

        [Fact]
        public void ExchangesEntitiesAsDataContracts()
        {
            // PasswordNeverExpires and DmsMappings are set in the initializer after the
            // constructor ran, so the round trip covers values from both.
            var profile = new TrsVwrUserProfile(LocalUser("secret"))
            {
                PasswordNeverExpires = true,
                DmsMappings = new List<UserMapping> { new UserMapping { Dms = "dms", Volume = "vol", EncryptedPassword = "x" } },
                UserPreferences = new List<UserPreference> { new UserPreference { ConfigName = UserPreferenceConst.ADVANCED_SEARCH_KEY, ConfigValue = "k" } },
            };
            var readProfile = RoundTrip(profile);
            Assert.Equal("John Doe (jdoe)", readProfile.DescriptionName);
            Assert.True(readProfile.PasswordNeverExpires);
            Assert.True(readProfile.CheckPassword("secret"));
            Assert.Equal("vol", readProfile.DmsMappings[0].Volume);
            Assert.Equal("k", readProfile.UserPreferences[0].ConfigValue);

            // UserGroupType is not set by the test, yet it must read back as Group, and IsSystem
            // must survive the trip.
            var readGroup = RoundTrip(new TrsVwrGroup { Name = "Readers", IsSystem = true });
            Assert.Equal((int) ObjectType.Group, readGroup.UserGroupType);
            Assert.True(readGroup.IsSystem);

            // Key, TypeCode and the privilege mask must survive, and Type must read Group from the
            // restored TypeCode.
            var readAccess = RoundTrip(new ObjectAccess { Key = 42, TypeCode = (int) ObjectType.Group, Privilege = (long) ISIAdminPrivileges.RFM });
            Assert.Equal(42, readAccess.Key);
            Assert.Equal(ObjectType.Group, readAccess.Type);
            Assert.Equal((long) ISIAdminPrivileges.RFM, readAccess.Privilege);

            // Even a Privilege with no members must come back as an object, not null.
            var readModule = RoundTrip(new ModulePrivilege { key = 5, M5 = true, Privilege = new Privilege() });
            Assert.True(readModule.M5);
            Assert.NotNull(readModule.Privilege);
        }

        [Fact]
        public void XmlSerializerReadsAProfileBackAsAProfile()
        {
            // The serializer is built for the base TrsVwrUser but handed a profile, and the
            // assertions require that deserializing yields a TrsVwrUserProfile with its
            // preferences, not a bare user.
            var serializer = new XmlSerializer(typeof(TrsVwrUser));
            var profile = new TrsVwrUserProfile(LocalUser())
            {
                UserPreferences = new List<UserPreference> { new UserPreference { ConfigName = "a", ConfigValue = "b" } },
            };
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, profile);
                var read = serializer.Deserialize(new StringReader(writer.ToString()));
                var readProfile = Assert.IsType<TrsVwrUserProfile>(read);
                Assert.Equal("b", readProfile.UserPreferences[0].ConfigValue);
            }
        }

        [Fact]
        public void ReportsUserManagementErrors()
        {
            var error = new UserManagementException(ErrorCodes.INVALID_PASSWORD, "bad password");
            Assert.Equal(ErrorCodes.INVALID_PASSWORD, error.ExceptionCode);
            Assert.Equal("bad password", error.Message);

            var inner = new InvalidOperationException("no domain");
            // The constructor that wraps an inner exception takes its Message from it, as the next
            // two asserts require.
            var wrapped = new UserManagementException(ErrorCodes.INVALID_DOMAIN, inner);
            Assert.Same(inner, wrapped.InnerException);
            Assert.Equal("no domain", wrapped.Message);

            // The fault goes through the data-contract round trip, so both its code and the
            // inherited Message must be serialized members.
            var fault = RoundTrip(new UserManagementFault(ErrorCodes.USER_DEACTIVATE, "deactivated"));
            Assert.Equal(ErrorCodes.USER_DEACTIVATE, fault.ErrorCode);
            Assert.Equal("deactivated", fault.Message);
        }
    }
}
