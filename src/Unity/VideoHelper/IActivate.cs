/*
 * Single-method contract, Activate, which takes no arguments and returns nothing.
 */
namespace Unity.VideoHelper {
	public interface IActivate {
		void Activate();
	}
}
