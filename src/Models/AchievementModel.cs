/*
 * Serializable record linking a user, application and achievement to a group number and an integer
 * value.
 */
using System;

namespace Norvelia.Core.Shared.Models
{
    [Serializable]
    public class AchievementModel
    {
        public string AchievementId;
        public string ApplicationId;
        public string UserId;
        public int GroupId;
        public int Value;
    }
}
