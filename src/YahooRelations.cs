/*
 * Declares the Yahoo relations API: the friends list, friend and blocked checks, and dialogs for
 * friendship, blocking and their managers, each reporting only that it closed.
 */
namespace PlayerIOClient
{
    public abstract class YahooRelations
    {
        public abstract YahooProfile[] Friends { get; }
        public abstract bool IsFriend(string userId);
        public abstract bool IsBlocked(string userId);

        public abstract void ShowRequestFriendshipDialog(string userId, Callback closedCallback);
        public abstract void ShowRequestBlockUserDialog(string userId, Callback closedCallback);
        public abstract void ShowFriendsManager(Callback closedCallback);
        public abstract void ShowBlockedUsersManager(Callback closedCallback);
    }
}
