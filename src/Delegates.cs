/*
 * Declares callback delegates that take no value or one typed value, and a handler raised with a
 * completed Achievement.
 */
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
    public delegate void Callback();
    public delegate void Callback<T>(T value);
    public delegate void AchievementCompletedEventHandler(object sender, Achievement completedAchievement);
}
