/*
 * Turns a normalized time value into a formatted position string.
 */
namespace Unity.VideoHelper {
	public interface ITimelineProvider {
		string GetFormattedPosition(float normalizedTime);
	}
}
