/*
 * Serializable application description whose Update copies the fields from an ApplicationModel.
 */
using System;
using Norvelia.Core.Shared.Models.Client;

namespace Norvelia.Core.Shared.Models
{
    [Serializable]
    public class Application
    {
        public string Token { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public string OrganizationId { get; set; }
        public int Accessibility { get; set; }
        public int Version { get; set; }

        /// <summary>
        /// Token is never assigned here, so a stored token survives the update. A null model throws
        /// on the first read, before any field changes.
        /// </summary>
        public void Update(ApplicationModel model)
        {
            Accessibility = model.Accessibility;
            Id = model.Id;
            Name = model.Name;
            OrganizationId = model.OrganizationId;
            Version = model.Version;
        }
    }
}
