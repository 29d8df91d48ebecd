// Stands in for the Unity engine: the social platform namespace, so its using lines compile.
namespace UnityEngine.SocialPlatforms {
	public interface ISocialPlatform {
	}
}
