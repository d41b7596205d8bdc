/*
 * Serializable holder for a single string payload, created empty by the parameterless constructor.
 */
using System;

namespace Norvelia.Core.Shared.Models
{
    [Serializable]
    public class HelloModel
    {
        public string Data { get; set; }

        public HelloModel()
        {
        }
    }
}
