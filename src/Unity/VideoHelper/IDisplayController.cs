/*
 * Switches a display between fullscreen for a given RectTransform and normal, and reports the
 * current state through IsFullscreen.
 */
using UnityEngine;

namespace Unity.VideoHelper {
	public interface IDisplayController {

		bool IsFullscreen { get; }
		void ToFullscreen(RectTransform target);
		void ToNormal();
	}
}
