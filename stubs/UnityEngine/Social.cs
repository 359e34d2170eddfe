// Stand-in for Unity's Social API, handed to the active platform, and the namespaces that only a using line names.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
	}

	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}
}

// A namespace is seen only through a type in it.
namespace UnityEngine.UI { internal class Placeholder { } }
namespace UnityEngine.SceneManagement { internal class Placeholder { } }
namespace DigitalRuby.LightningBolt { internal class Placeholder { } }
