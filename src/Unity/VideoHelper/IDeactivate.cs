/*
 * Counterpart contract exposing one parameterless Deactivate method.
 */
namespace Unity.VideoHelper {
	public interface IDeactivate {
		void Deactivate();
	}
}
