// Stand-in for Prime31's Play Games plug-in (PlayGameServices, GPGManager): signed out at start;
// scores, achievements and snapshots are kept per id for the host to read; shows are counted.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public enum GPGSnapshotConflictPolicy { MOST_RECENTLY_MODIFIED }

	public static class GPGManager
	{
		public static event Action<string> authenticationSucceededEvent;
		public static event Action userSignedOutEvent;

		internal static void authenticationSucceeded(string playerId)
		{
			if (authenticationSucceededEvent != null) authenticationSucceededEvent(playerId);
		}

		internal static void userSignedOut()
		{
			if (userSignedOutEvent != null) userSignedOutEvent();
		}
	}

	public static class PlayGameServices
	{
		static bool signedIn;
		public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		public static readonly HashSet<string> unlockedAchievements = new HashSet<string>();
		public static readonly Dictionary<string, int> achievementSteps = new Dictionary<string, int>();
		public static readonly Dictionary<string, byte[]> snapshots = new Dictionary<string, byte[]>();
		public static int leaderboardsShown, achievementsShown, snapshotsLoaded;

		public static bool isSignedIn() { return signedIn; }

		/// <summary>
		/// Signs in at once under the fixed id "player", with no sign-in screen and no failure
		/// path, unlike Play Games.
		/// </summary>
		public static void authenticate()
		{
			signedIn = true;
			GPGManager.authenticationSucceeded("player");
		}

		public static void signOut()
		{
			signedIn = false;
			GPGManager.userSignedOut();
		}

		public static void showLeaderboards() { leaderboardsShown++; }
		public static void showAchievements() { achievementsShown++; }

		/// <summary>
		/// Keeps the last score sent, even a worse one, whereas a Play Games leaderboard keeps the
		/// best score.
		/// </summary>
		public static void submitScore(string leaderboardId, long score) { scores[leaderboardId] = score; }

		public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
		{
			unlockedAchievements.Add(achievementId);
		}

		public static void incrementAchievement(string achievementId, int numSteps)
		{
			achievementSteps.TryGetValue(achievementId, out int steps);
			achievementSteps[achievementId] = steps + numSteps;
		}

		public static void loadSnapshot(string snapshotName) { snapshotsLoaded++; }

		public static void saveSnapshot(string snapshotName, bool createIfMissing, byte[] data, string description, GPGSnapshotConflictPolicy conflictPolicy)
		{
			snapshots[snapshotName] = data;
		}
	}
}
