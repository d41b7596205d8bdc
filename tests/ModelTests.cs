/*
 * Checks that the client models cross JSON with one-letter keys and convert to and from their
 * domain objects. The tests cover which fields are copied and which are left out, the defaults
 * filled in on the way back, and a reflection sweep over every model with a parameterless
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Norvelia.Core.Shared.Models;
using Norvelia.Core.Shared.Models.Client;
using Xunit;

namespace Norvelia.Core.Shared.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Serializes and then deserializes, so a test sees only what survives the JSON keys.
        /// </summary>
        private static T RoundTrip<T>(T model)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(model));
        }

        [Fact]
        public void ApplicationCrossesAsJsonAndUpdateLeavesToken()
        {
            Application source = new Application { Token = "secret", Id = "app", Name = "Game", OrganizationId = "org", Accessibility = (int)AccessibilityOptions.Private, Version = 3 };
            string json = JsonConvert.SerializeObject(new ApplicationModel(source));
            // The expected JSON holds keys a to e and no token, and Private appears as 2.
            Assert.Equal("{\"a\":\"app\",\"b\":\"Game\",\"c\":\"org\",\"d\":2,\"e\":3}", json);

            // The target's token must survive Update, which shows Update copies only the five
            // model fields.
            Application target = new Application { Token = "kept" };
            target.Update(JsonConvert.DeserializeObject<ApplicationModel>(json));

            Assert.Equal("kept", target.Token);
            Assert.Equal(new object[] { "app", "Game", "org", 2, 3 }, new object[] { target.Id, target.Name, target.OrganizationId, target.Accessibility, target.Version });
        }

        [Fact]
        public void SessionCopiesBindingsAndNullBindingsBecomeEmpty()
        {
            User user = new User { Id = "u", SessionToken = "t", Bindings = new List<int> { 1, 2 } };
            // The model is built from a User with bindings 1 and 2, and it is checked after the
            // JSON round trip.
            SessionModel session = RoundTrip(new SessionModel(user, (int)AuthenticationMethods.Device, true));
            user.Bindings.Add(3);

            Assert.Equal(new[] { 1, 2 }, session.Bindings);
            Assert.True(session.IsNewAccount);
            Assert.Equal("u", session.Id);
            Assert.Equal("t", session.SessionToken);
            Assert.Equal((int)AuthenticationMethods.Device, session.AuthenticationMethod);

            // A User with no bindings, passed to the two-argument constructor, is expected to
            // serialize "d" as an empty array rather than null.
            string json = JsonConvert.SerializeObject(new SessionModel(new User { Id = "v" }, 0));
            Assert.Equal("[]", JObject.Parse(json)["d"].ToString(Formatting.None));
        }

        [Fact]
        public void ContactInfoCrossesBothWaysWithDefaultTypeAndToken()
        {
            ContactInfo info = new ContactInfo { Type = (int)ContactTypes.User, Token = "x", Name = "N", Street = "S", City = "C", State = "ST", Zip = "Z", Country = "CO", Phone = "P", Email = "E", Website = "W" };
            ContactInfoModel model = RoundTrip(new ContactInfoModel(info));

            ContactInfo back = new ContactInfo(model);
            // The one-argument constructor is expected to give type Unknown and an empty token,
            // even though the source was a User contact with token "x".
            Assert.Equal((int)ContactTypes.Unknown, back.Type);
            Assert.Equal("", back.Token);
            Assert.Equal(new[] { "N", "S", "C", "ST", "Z", "CO", "P", "E", "W" },
                new[] { back.Name, back.Street, back.City, back.State, back.Zip, back.Country, back.Phone, back.Email, back.Website });

            // The three-argument constructor supplies the type and token that the model does not
            // carry.
            ContactInfo typed = new ContactInfo(model, (int)ContactTypes.Organization, "tok");
            Assert.Equal((int)ContactTypes.Organization, typed.Type);
            Assert.Equal("tok", typed.Token);
        }

        [Fact]
        public void ContainerCrossesBothWays()
        {
            Container container = new Container { Name = "save", Data = "{}", Type = "slot", Version = 4 };
            ContainerModel model = RoundTrip(new ContainerModel(container, "u"));
            Container back = new Container(model);

            Assert.Equal("u", model.UserId);
            Assert.Equal(new object[] { "save", "{}", "slot", 4 }, new object[] { back.Name, back.Data, back.Type, back.Version });
            // Without a user argument, UserId is expected to be an empty string.
            Assert.Equal("", new ContainerModel(container).UserId);
        }

        [Fact]
        public void EveryClientModelSerializesWithOneLetterKeys()
        {
            // Types without a parameterless constructor are skipped, since
            // Activator.CreateInstance below needs one.
            IEnumerable<Type> models = typeof(ApplicationModel).Assembly.GetTypes()
                .Where(t => t.Namespace == typeof(ApplicationModel).Namespace && t.IsClass && t.GetConstructor(Type.EmptyTypes) != null);
            foreach (Type type in models)
            {
                JObject json = JObject.Parse(JsonConvert.SerializeObject(Activator.CreateInstance(type)));
                // Every key of a default instance must be a single lowercase letter, and the JSON
                // must deserialize back to a non-null object.
                Assert.All(json.Properties(), p => Assert.Matches("^[a-z]$", p.Name));
                Assert.NotNull(JsonConvert.DeserializeObject(json.ToString(), type));
            }
        }
    }
}
