/*
 * Walks through the user-management entities in order. It builds a domain user and a local user
 * with one stored password, prints their names, deactivates the domain user and checks two
 * passwords. It then wraps the local user in a profile with one preference, grants a group read
 * access, round-trips the profile through a DataContractSerializer and prints an error and a
 * fault.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using VELTATIA.TRS.Viewer.Entity;
using VELTATIA.TRS.Viewer.UserManagement.Entity;
using VELTATIA.TRS.Viewer.UserManagement.Entity.Constants;
using VELTATIA.TRS.Viewer.UserManagement.Entity.Exceptions;

var domainUser = new TrsVwrUser { Name = "jdoe", Domain = "CORP", FirstName = "John", LastName = "Doe", UserType = UserType.DomainUser };
var localUser = new TrsVwrUser { Name = "asmith", FirstName = "Ann", UserType = UserType.LocalUser };
// Passwords is a list, and the entry added here is what CheckPassword later compares against, so
// 'wrong' prints False and 'secret' prints True.
localUser.Passwords.Add("secret");
Console.WriteLine($"Domain user: {domainUser.FullName} / {domainUser.DescriptionName}");
Console.WriteLine($"Local user: {localUser.FullName} / {localUser.DescriptionName}");

// Clearing IsActivated sets the Deactivated bit, so with no other bit set Status prints 1.
domainUser.IsActivated = false;
Console.WriteLine($"{domainUser.FullName} deactivated: activated={domainUser.IsActivated}, status={domainUser.Status}");

Console.WriteLine($"Password 'wrong': {localUser.CheckPassword("wrong")}; password 'secret': {localUser.CheckPassword("secret")}");

var profile = new TrsVwrUserProfile(localUser)
{
    UserPreferences = new List<UserPreference>
    {
        new UserPreference { ConfigName = UserPreferenceConst.PDF_OPEN_JAVASCRIPT, ConfigValue = "true" }
    }
};
Console.WriteLine($"Profile of {profile.DescriptionName}: {profile.UserPreferences[0].ConfigName}={profile.UserPreferences[0].ConfigValue}");

var group = new TrsVwrGroup { ID = 3, Name = "Readers" };
// Privilege is a long bit mask cast from the enum, and each flag is tested below by ANDing it with
// the mask and comparing against zero.
var access = new ObjectAccess { TypeCode = group.UserGroupType, ObjectKey = group.ID, Privilege = (long) ViewerAccessPrivilege.Read };
Console.WriteLine($"Access of {access.Type} {group.Name}: Read={(access.Privilege & (long) ViewerAccessPrivilege.Read) != 0}, " +
                  $"Write={(access.Privilege & (long) ViewerAccessPrivilege.Write) != 0}");

var serializer = new DataContractSerializer(typeof(TrsVwrUserProfile));
using (var stream = new MemoryStream())
{
    serializer.WriteObject(stream, profile);
    Console.WriteLine($"Profile as a data contract: {stream.Length} bytes");
    // WriteObject leaves the stream at its end, so without rewinding ReadObject would find nothing
    // to read.
    stream.Position = 0;
    var read = (TrsVwrUserProfile) serializer.ReadObject(stream);
    Console.WriteLine($"Read back: {read.DescriptionName} with {read.UserPreferences.Count} preference(s)");
}

var error = new UserManagementException(ErrorCodes.INVALID_PASSWORD, "The password is wrong.");
var fault = new UserManagementFault(ErrorCodes.USER_DEACTIVATE, "The user is deactivated.");
Console.WriteLine($"Exception: {error.ExceptionCode}: {error.Message}");
Console.WriteLine($"Fault: {fault.ErrorCode}: {fault.Message}");
