/*
 * Holds the domain records for contact details, organizations, containers, users and user status
 * as plain auto-properties with no JsonProperty keys, so Newtonsoft would use the property names
 * if these were serialized directly. ContactInfo and Container each copy from their client model,
 * mirroring those models' own copy constructors. The copies are lossy: the client side drops
 * ContactInfo's Type and Token, and Container drops ContainerModel's UserId.
 */
using System;
using System.Collections.Generic;

using Norvelia.Core.Shared.Models.Client;

namespace Norvelia.Core.Shared.Models
{
    [Serializable]
    public class ContactInfo
    {
        public ContactInfo() { }

        /// <summary>
        /// type defaults to (int)ContactTypes.Unknown, which is 0, and token to an empty string, so
        /// a plain ContactInfo(model) call yields Type 0 with an empty Token.
        /// </summary>
        public ContactInfo(ContactInfoModel model, int type = (int)ContactTypes.Unknown, string token = "")
        {
            Name = model.Name;
            Street = model.Street;
            City = model.City;
            State = model.State;
            Zip = model.Zip;
            Country = model.Country;
            Phone = model.Phone;
            Email = model.Email;
            Website = model.Website;
            Type = type;
            Token = token;
        }

        public int Type { get; set; }

        public string Token { get; set; }

        public string Name { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public string Country { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }

        public string Website { get; set; }
    }

    [Serializable]
    public class Organization
    {
        public string Id { get; set; }

        public string Token { get; set; }
    }

    [Serializable]
    public class Container
    {
        public Container() { }
        /// <summary>
        /// Copies the four container fields. ContainerModel.UserId has no property here and is not
        /// kept.
        /// </summary>
        public Container(ContainerModel model)
        {
            Name = model.Name;
            Data = model.Data;
            Type = model.Type;
            Version = model.Version;
        }

        public string Name { get; set; }

        public string Data { get; set; }

        public string Type { get; set; }

        public int Version { get; set; }
    }

    [Serializable]
    public class User
    {
        public string Token { get; set; }
        public string Id { get; set; }
        public string SessionToken { get; set; }
        /// <summary>
        /// Bindings has no initializer and can be null; SessionModel's constructor turns a null
        /// list into an empty one when copying.
        /// </summary>
        public List<int> Bindings { get; set; }
        public int ContactInfoAccessibility { get; set; }
        public DateTime LastActivity { get; set; }
        public string CurrentAppId { get; set; }
        public double Location_Lat { get; set; }
        public double Location_Long { get; set; }
        public string Location_IP { get; set; }
    }
    /// <summary>
    /// Unlike the other classes in this namespace, UserStatus has no Serializable attribute.
    /// </summary>
    public class UserStatus
    {
        public bool IsActive { get; set; }
        public DateTime LastActivity { get; set; }
        public string LastAppId { get; set; }
        public double Location_Lat { get; set; }
        public double Location_Long { get; set; }
        public string Location_IP { get; set; }
    }
}
