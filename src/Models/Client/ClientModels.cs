/*
 * Defines the JSON shapes that clients and the server exchange. They cover achievements,
 * applications, sessions and sign-in, localization, multiplayer groups, contact info,
 * leaderboards, containers, operation requests and responses, reports, transactions and users.
 * Every serialized member carries a one-letter JsonProperty key, so the key, not the C# name, is
 * the wire contract: renaming a field is harmless, but changing or reusing a letter breaks peers
 * that read the old key. A few models copy from the domain classes Application, User, ContactInfo
 * and Container. Several models create their lists in the constructor, so a new or deserialized
 * object starts from an empty list rather than null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Norvelia.Core.Shared.Models;

namespace Norvelia.Core.Shared.Models.Client
{

    #region Achievements

    /// <summary>
    /// Achievement record: an id string, an integer group and an integer value, under keys a, b and
    /// c.
    /// </summary>
    [Serializable]
    public class AchievementDataModel
    {
        [JsonProperty("a")]
        public string AchievementId;

        [JsonProperty("b")]
        public int GroupId;

        [JsonProperty("c")]
        public int Value;
    }
    #endregion

    #region Applications

    [Serializable]
    public class ApplicationModel
    {
        /// <summary>
        /// Newtonsoft uses a public parameterless constructor when one exists, so deserialization
        /// comes through here and fills fields by key rather than calling the Application overload.
        /// </summary>
        public ApplicationModel()
        { }
        /// <summary>
        /// Copies from Application; Accessibility is sent as an int, matching AccessibilityOptions.
        /// </summary>
        public ApplicationModel(Application application)
        {
            Accessibility = application.Accessibility;
            // Values are read once at construction, so later changes to the Application are not
            // reflected in this model.
            Id = application.Id;
            Name = application.Name;
            OrganizationId = application.OrganizationId;
            Version = application.Version;
        }

        [JsonProperty("a")]
        public string Id; // Application Id

        [JsonProperty("b")]
        public string Name; // Application name   

        [JsonProperty("c")]
        public string OrganizationId; // OrganizationId

        /// <summary>
        /// AccessibilityOptions numbers its members implicitly as Public 0, Internal 1 and Private
        /// 2, so these are the ints seen under key d.
        /// </summary>
        [JsonProperty("d")]
        public int Accessibility;

        [JsonProperty("e")]
        public int Version;
    }
    #endregion

    #region Authentication 

    [Serializable]
    public class SessionModel
    {
        /// <summary>
        /// Starts Bindings empty. Newtonsoft by default fills an existing list rather than
        /// replacing it, so a deserialized session keeps this instance and adds the values from key
        /// d.
        /// </summary>
        public SessionModel() => Bindings = new List<int>();
        /// <summary>
        /// isNewAccount defaults to false, so only a caller that has just created the account needs
        /// to pass it.
        /// </summary>
        public SessionModel(User user, int authenticationMethod, bool isNewAccount = false)
        {
            IsNewAccount = isNewAccount;
            Id = user.Id;
            SessionToken = user.SessionToken;
            // Copies into a new list so later edits to User.Bindings do not change this session,
            // and turns a null list into an empty one; user bindings [1, 2] give a separate list
            // [1, 2].
            Bindings = user.Bindings == null ? new List<int>() : new List<int>(user.Bindings);
            AuthenticationMethod = authenticationMethod;
        }

        [JsonProperty("a")]
        public bool IsNewAccount; // Was this session also a new account?

        [JsonProperty("b")]
        public string Id; // Sender's Id

        [JsonProperty("c")]
        public string SessionToken; // Sender's session token

        [JsonProperty("d")]
        public List<int> Bindings; // Sender's AuthMethods

        [JsonProperty("e")]
        public int AuthenticationMethod; // Method used to sign in
    }

    [Serializable]
    public class AuthenticationModel
    {
        [JsonProperty("a")]
        public string Id;

        [JsonProperty("b")]
        public string Token;

        [JsonProperty("c")]
        public int Method; // See AuthenticationMethods

        /// <summary>
        /// An absent key leaves Platform at 0, which is UserPlatform.Unknown.
        /// </summary>
        [JsonProperty("d")]
        public int Platform;

        /// <summary>
        /// Coordinates default to 0.0 when their key is absent, which the model cannot tell apart
        /// from a real reading of 0.
        /// </summary>
        [JsonProperty("e")]
        public double Latitude;

        [JsonProperty("f")]
        public double Longitude;
    }
    #endregion

    #region Languages & Localization

    /// <summary>
    /// These explicit values are the ints carried in LanguageModel.Id and the LanguageId fields, so
    /// renumbering a member changes what stored or sent data means. The values are not contiguous,
    /// and casting an int that has no member yields an unnamed Languages value rather than
    /// throwing.
    /// </summary>
    public enum Languages
    {
        /// <summary>
        /// Default is 0, so any language id left unset reads as Default.
        /// </summary>
        Default = 0,
        English = 1,
        Spanish = 2,
        French = 4,
        Italian = 5,
        German = 6,
        Japanese = 7,
        Korean = 8,
        ChineseSimplified = 9,
        ChineseTraditional = 10,
        Russian = 11,
        Portuguese = 12
    };

    [Serializable]
    public class LanguageModel
    {
        [JsonProperty("a")]
        public int Id;

        [JsonProperty("b")]
        public string Name;

        [JsonProperty("c")]
        public string LocalizedName;

        /// <summary>
        /// Newtonsoft writes a byte array as a base64 string and reads it back from one.
        /// </summary>
        [JsonProperty("d")]
        public byte[] Hash;
    }

    [Serializable]
    public class SourceStringModel
    {
        [JsonProperty("a")]
        public int Id;

        [JsonProperty("b")]
        public string String;

        [JsonProperty("c")]
        public string Notes;

        [JsonProperty("d")]
        public bool IsDynamic;
    }

    [Serializable]
    public class LocalizedStringModel
    {
        [JsonProperty("a")]
        public int SourceId;

        [JsonProperty("b")]
        public int LanguageId;

        [JsonProperty("c")]
        public string String;
    }

    [Serializable]
    public class LocalizedAppStringsModel
    {
        /// <summary>
        /// Starts with an empty Strings list so callers can add entries without a null check.
        /// </summary>
        public LocalizedAppStringsModel() => Strings = new List<LocalizedAppStringModel>();

        [JsonProperty("a")]
        public int LanguageId;

        /// <summary>
        /// Each entry pairs an Id with its text. A reader that wants lookup by id must scan the
        /// list or build its own map, and nothing here stops duplicate Ids.
        /// </summary>
        [JsonProperty("b")]
        public List<LocalizedAppStringModel> Strings; // Use list instead of Dictionary, supports Newtonsoft
    }

    [Serializable]
    public class LocalizedAppStringModel
    {
        [JsonProperty("a")]
        public int Id;

        [JsonProperty("b")]
        public string String;
    }

    [Serializable]
    public class AppStringAssignmentModel
    {
        [JsonProperty("a")]
        public int SourceId;

        [JsonProperty("b")]
        public string ApplicationId;
    }

    [Serializable]
    public class AppStringsRequestModel
    {

        [JsonProperty("a")]
        public string ApplicationId;

        [JsonProperty("b")]
        public int LanguageId;
    }
    #endregion

    #region Multiplayer

    [Serializable]
    public class GroupModel
    {
        /// <summary>
        /// Starts with an empty Members list, which Newtonsoft fills from key j on deserialization.
        /// </summary>
        public GroupModel() => Members = new List<MemberModel>();

        [JsonProperty("a")]
        public string Id; // Group's Id

        [JsonProperty("b")]
        public string Application; // App's Id

        /// <summary>
        /// Minimum and maximum capacity are independent ints; this model does not tie one to the
        /// other.
        /// </summary>
        [JsonProperty("c")]
        public int Capacity_Minimum;

        [JsonProperty("d")]
        public int Capacity_Maximum;

        /// <summary>
        /// Region and Type are plain ints. GroupRegion and GroupType number their first members
        /// (Global, Static) as 0, so an absent key reads as that first member when the int is read
        /// through those enums.
        /// </summary>
        [JsonProperty("e")]
        public int Region;

        [JsonProperty("f")]
        public int Type; // See group types 

        [JsonProperty("g")]
        public string Password;

        [JsonProperty("h")]
        public string SharedData;

        [JsonProperty("i")]
        public string UserData;

        [JsonProperty("j")]
        public List<MemberModel> Members;

        [JsonProperty("k")]
        public string Name;

        /// <summary>
        /// The explicit false equals the field's default, so a group reads as disabled until key l
        /// arrives as true.
        /// </summary>
        [JsonProperty("l")]
        public bool Active = false; // state =  active/disabled
    }

    [Serializable]
    public class MemberModel
    {
        [JsonProperty("a")]
        public string Id;

        [JsonProperty("b")]
        public string Data; // Representation of member entity
    }

    /// <summary>
    /// Holds the same group settings as GroupModel but under a different letter order: Name is a
    /// here and k in GroupModel, and Password is b here and g there. The two models therefore
    /// cannot be read from each other's JSON.
    /// </summary>
    [Serializable]
    public class JoinGroupModel
    {

        [JsonProperty("a")]
        public string Name;

        [JsonProperty("b")]
        public string Password;

        [JsonProperty("c")]
        public string SharedData;

        [JsonProperty("d")]
        public string UserData;

        [JsonProperty("e")]
        public int Region;

        [JsonProperty("f")]
        public int Type;

        [JsonProperty("g")]
        public int Capacity_Minimum;

        [JsonProperty("h")]
        public int Capacity_Maximum;
    }

    /// <summary>
    /// Implicit values: Global 0, Local 1. Reordering the members changes the ints they map to.
    /// </summary>
    public enum GroupRegion
    {
        Global,
        Local
    }

    /// <summary>
    /// Implicit values: Static 0, Dynamic 1.
    /// </summary>
    public enum GroupType
    {
        Static,
        Dynamic
    }
    #endregion

    #region Organizations
    [Serializable]
    public class ContactInfoModel
    {
        [JsonProperty("a")]
        public string Name;

        [JsonProperty("b")]
        public string Street;

        [JsonProperty("c")]
        public string City;

        [JsonProperty("d")]
        public string State;

        [JsonProperty("e")]
        public string Zip;

        [JsonProperty("f")]
        public string Country;

        [JsonProperty("g")]
        public string Phone;

        [JsonProperty("h")]
        public string Email;

        [JsonProperty("i")]
        public string Website;

        /// <summary>
        /// Newtonsoft uses this parameterless constructor when deserializing.
        /// </summary>
        public ContactInfoModel() { }
        /// <summary>
        /// Copies the nine contact strings. ContactInfo's Type and Token have no field here, so
        /// they are lost and must be supplied again through ContactInfo(model, type, token) when
        /// converting back.
        /// </summary>
        public ContactInfoModel(ContactInfo info)
        {
            Name = info.Name;
            Street = info.Street;
            City = info.City;
            State = info.State;
            Zip = info.Zip;
            Country = info.Country;
            Phone = info.Phone;
            Email = info.Email;
            Website = info.Website;
        }
    }
    #endregion

    #region Leaderboards
    [Serializable]
    public class LeaderboardUpdateModel
    {
        [JsonProperty("a")]
        public string UserId;

        [JsonProperty("b")]
        public string LeaderboardId;

        [JsonProperty("c")]
        public string Value;
    }
    #endregion

    #region Organizations
    /// <summary>
    /// ContactInfo is nested under key b, so its own keys a to i appear inside that inner object.
    /// </summary>
    [Serializable]
    public class OrganizationModel
    {
        [JsonProperty("a")]
        public string Id;

        [JsonProperty("b")]
        public ContactInfoModel ContactInfo;
    }
    #endregion

    #region Retrieval

    /// <summary>
    /// Role is a plain int. UserRole numbers Unknown 0, User 1, Admin 2 and Owner 3.
    /// </summary>
    [Serializable]
    public class OrganizationDashboardModel
    {
        [JsonProperty("a")]
        public string Id;

        [JsonProperty("b")]
        public string Name;

        [JsonProperty("c")]
        public int Role;
    }
    #endregion

    #region User Containers 

    [Serializable]
    public class AdminContainerModel
    {
        [JsonProperty("a")]
        public string UserId;

        [JsonProperty("b")]
        public string Filter;
    }

    [Serializable]
    public class ContainerModel
    {
        public ContainerModel() { }
        /// <summary>
        /// Container has no user field, so the caller supplies the owner; userId defaults to an
        /// empty string. Container(ContainerModel) drops UserId again, so the id exists only on
        /// this side.
        /// </summary>
        public ContainerModel(Container container, string userId = "")
        {
            UserId = userId;
            Name = container.Name;
            Data = container.Data;
            Type = container.Type;
            Version = container.Version;
        }

        [JsonProperty("a")]
        public string UserId;

        [JsonProperty("b")]
        public string Name; // Container's name

        [JsonProperty("c")]
        public string Data; // JSON container of serialized user data

        [JsonProperty("d")]
        public string Type; // Type is used to specify storing data collectively

        [JsonProperty("e")]
        public int Version; // Version used for cloud distribution 
    }
    #endregion

    #region Op Requests

    /// <summary>
    /// Utilized in unity client
    /// </summary>
    [Serializable]
    public class OpModel
    {
        [JsonProperty("a")]
        public string UserId; // id of the user requesting the operation

        [JsonProperty("b")]
        public string ApplicationId; // Server filtering target application

        [JsonProperty("c")]
        public string OrganizationId; // Server filtering target industy

        [JsonProperty("d")]
        public string Action;

        [JsonProperty("e")]
        public string Data;

        [JsonProperty("f")]
        public string Token;
    }

    /// <summary>
    /// Socket Op Request
    /// </summary>
    [Serializable]
    public class SocketOpModel
    {
        /// <summary>
        /// Keys d, e and f line up with OpModel's Action, Data and Token, so those three share
        /// letters across both models.
        /// </summary>
        [JsonProperty("a")]
        public string UserId;

        [JsonProperty("b")]
        public string ApplicationId;

        /// <summary>
        /// Action is an int here, unlike OpModel's string Action. SocketActions numbers Unknown 0,
        /// Join 1, Notify 2, Broadcast 3 and Leave 4.
        /// </summary>
        [JsonProperty("d")]
        public int Action;

        [JsonProperty("e")]
        public string Data;

        [JsonProperty("f")]
        public string Token;

        [JsonProperty("g")]
        public string Instance;
    }

    /// <summary>
    /// response from lamp server to tcp client
    /// </summary>
    [Serializable]
    public class OpResponseModel
    {
        [JsonProperty("a")]
        public int StatusCode;
        [JsonProperty("b")]
        public string Content;
    }

    #endregion

    #region Reporting

    [Serializable]
    public class StringContainer
    {
        /// <summary>
        /// Starts with an empty Values list so senders can add strings directly.
        /// </summary>
        public StringContainer() => Values = new List<string>();

        [JsonProperty("a")]
        public List<string> Values; // Used to send transfer multiple string values
    }

    [Serializable]
    public class ReportModel
    {
        [JsonProperty("a")]
        public string ReportId;

        [JsonProperty("b")]
        public string ApplicationId;

        [JsonProperty("c")]
        public string OrganizationId;

        [JsonProperty("d")]
        public string UserId; // Author of report

        [JsonProperty("e")]
        public string UserEmail; // Author of report

        [JsonProperty("f")]
        public int UserPlatform; // Author of report

        [JsonProperty("g")]
        public string UserContent; // Description of report

        /// <summary>
        /// Type and State are ints. ReportType runs Unknown 0, then Bug 1 through General 5.
        /// ReportState runs Unknown 0, Pending 1, Active 2 and Resolved 3.
        /// </summary>
        [JsonProperty("h")]
        public int Type;

        [JsonProperty("i")]
        public int State;

        /// <summary>
        /// Dates travel as strings, and this model does no DateTime conversion, so their format is
        /// whatever the sender writes.
        /// </summary>
        [JsonProperty("j")]
        public string ReportDate;

        [JsonProperty("k")]
        public string LastUpdated;
    }

    [Serializable]
    public class ReportRequestModel
    {
        [JsonProperty("a")]
        public string Filter;

        /// <summary>
        /// A 0 in any of these int filters is the Unknown member of ReportType, ReportState or
        /// UserPlatform.
        /// </summary>
        [JsonProperty("b")]
        public int ReportType;

        [JsonProperty("c")]
        public int ReportState;

        [JsonProperty("d")]
        public int UserPlatform;
    }
    #endregion

    #region Social
    [Serializable]
    public class FacebookPostModel
    {
        [JsonProperty("a")]
        public string URI;

        [JsonProperty("b")]
        public string AccessToken;

        [JsonProperty("c")]
        public string Link;

        [JsonProperty("d")]
        public string Picture;

        [JsonProperty("e")]
        public string Name;

        [JsonProperty("f")]
        public string Description;
    }
    #endregion

    #region Transactions
    [Serializable]
    public class TransactionModel
    {
        [JsonProperty("a")]
        public string ProductId;

        /// <summary>
        /// decimal keeps base-10 amounts such as 0.99 exact in C#, and Newtonsoft writes them as
        /// JSON numbers.
        /// </summary>
        [JsonProperty("b")]
        public decimal PurchasePrice;

        [JsonProperty("c")]
        public string StoreId;

        [JsonProperty("d")]
        public string TransactionId;
    }

    [Serializable]
    public class TransactionRequestModel
    {
        /// <summary>
        /// Keys start at b, and b, c and d here mean different fields than the same letters in
        /// TransactionModel, so the two shapes are not interchangeable.
        /// </summary>
        [JsonProperty("b")]
        public string UserFilter;

        [JsonProperty("c")]
        public string StoreFilter;

        [JsonProperty("d")]
        public string ProductFilter;
    }

    [Serializable]
    public class TransactionReceiptModel
    {
        [JsonProperty("a")]
        public string UserId;

        [JsonProperty("b")]
        public string ApplicationId;

        [JsonProperty("c")]
        public string StoreId;

        [JsonProperty("d")]
        public string ProductId;

        [JsonProperty("e")]
        public string TransactionId;

        [JsonProperty("f")]
        public decimal PurchasePrice;

        [JsonProperty("g")]
        public string PurchaseDate;
    }
    #endregion

    #region Users
    [Serializable]
    public class CreateUserModel
    {
        /// <summary>
        /// The nested AuthenticationModel and ContactInfoModel keep their own a-to-f and a-to-i
        /// keys inside keys a and b.
        /// </summary>
        [JsonProperty("a")]
        public AuthenticationModel AuthenticationInfo;

        [JsonProperty("b")]
        public ContactInfoModel ContactInfo;
    }

    [Serializable]
    public class UserModel
    {
        /// <summary>
        /// Starts Bindings empty, like SessionModel's parameterless constructor.
        /// </summary>
        public UserModel() => Bindings = new List<int>();
        [JsonProperty("a")]
        public string Id;

        [JsonProperty("b")]
        public string SessionToken;

        [JsonProperty("c")]
        public List<int> Bindings;
    }
    [Serializable]
    public class UserStatusModel
    {
        [JsonProperty("a")]
        public string Id;

        [JsonProperty("b")]
        public bool IsActive;

        /// <summary>
        /// LastActivity is a string here, while UserStatus and User hold a DateTime, so converting
        /// between them needs an agreed date format.
        /// </summary>
        [JsonProperty("c")]
        public string LastActivity;

        [JsonProperty("d")]
        public string LastAppId;

        [JsonProperty("e")]
        public double Location_Lat;

        [JsonProperty("f")]
        public double Location_Long;

        [JsonProperty("g")]
        public string Location_IP;
    }
    [Serializable]
    public class UserDashboardModel
    {
        /// <summary>
        /// Starts with an empty AuthMethods list, to which each UserDashboardAuthModel entry is
        /// added.
        /// </summary>
        public UserDashboardModel() { AuthMethods = new List<UserDashboardAuthModel>(); }

        [JsonProperty("a")]
        public int Role;

        [JsonProperty("b")]
        public string Id;

        [JsonProperty("c")]
        public string LastLoginTime;

        [JsonProperty("d")]
        public bool IsOnline;

        [JsonProperty("e")]
        public string CurrentApp;

        [JsonProperty("f")]
        public List<UserDashboardAuthModel> AuthMethods;

        [JsonProperty("g")]
        public string LastActivity;

        [JsonProperty("h")]
        public double Location_Lat;

        [JsonProperty("i")]
        public double Location_Long;

        [JsonProperty("j")]
        public string Location_IP;
    }

    [Serializable]
    public class UserDashboardAuthModel
    {
        [JsonProperty("a")]
        public string AuthId;

        [JsonProperty("b")]
        public int AuthType;
    }
    #endregion

    [Serializable]
    public class AddUserModel
    {
        [JsonProperty("a")]
        public string Email;

        /// <summary>
        /// Role is a plain int, like OrganizationDashboardModel.Role.
        /// </summary>
        [JsonProperty("b")]
        public int Role;
    }
}
