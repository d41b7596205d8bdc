/*
 * Lists the enums whose integer values travel inside the client models' int fields, so each
 * member's number is part of the wire format. Members without an explicit value count up from the
 * one before; ReportType, for example, runs Unknown 0, Bug 1 through General 5. Inserting a member
 * in the middle renumbers everything after it.
 */
namespace Norvelia.Core.Shared.Models
{
    public enum UserPlatform
    {
        Unknown = 0,
        Android_Google = 1,
        Android_Amazon = 2,
        Apple_iOS = 3,
        Apple_OSX = 4,
        Apple_Watch = 5,
        Facebook_Web = 6,
        Facebook_Gameroom = 7,
        Windows_Phone = 8,
        Windows_PC = 9
    }
    public enum ReportType
    {
        Unknown = 0,
        Bug,
        Request,
        Refund,
        Fulfillment,
        General
    }

    public enum ReportState
    {
        Unknown = 0,
        Pending,
        Active,
        Resolved
    }

    /// <summary>
    /// Shared informatoin about the user's role
    /// </summary>
    public enum UserRole
    {
        Unknown = 0,
        User,
        Admin,
        Owner
    }

    public enum ServerOpType
    {
        Application = 0,
        Organization = 1
    }
    public enum ContactTypes
    {
        Unknown = 0,
        Organization = 1,
        User = 2
    }

    public enum SocketActions
    {
        Unknown = 0,
        Join = 1,
        Notify = 2,
        Broadcast = 3,
        Leave = 4
    }

    public enum SocketResponses
    {
        Unknown = 0,
        Connected = 1,
        Disconnected = 2,
        Group_Queued = 3,
        Group_Joined = 4,
        Group_Closed = 5,
        Group_Message = 6,
        Member_Entered = 7,
        Member_Exited = 8,
    }

    /// <summary>
    /// Explicit values from Custom 0 to Steam 7.
    /// </summary>
    public enum AuthenticationMethods
    {
        Custom = 0,
        Device = 1,
        Email = 2,
        Facebook = 3,
        Google = 4,
        Twitter = 5,
        GameCenter = 6,
        Steam = 7
    }

    /// <summary>
    /// Implicit values Public 0, Internal 1, Private 2; ApplicationModel.Accessibility carries
    /// these as an int.
    /// </summary>
    public enum AccessibilityOptions
    {
        Public,
        Internal,
        Private
    }

}
