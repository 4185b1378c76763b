// Stand-in for the waypoint movement asset the scripts call (SWS: PathManager, splineMove, navMove)
// and the tween of its tween library (DG.Tweening.Tweener). A move only keeps whether it plays;
// no path is followed.
using System.Collections;
using UnityEngine;

namespace DG.Tweening
{
	public class Tweener
	{
		internal bool playing = true;

		public bool IsPlaying() => playing;
	}
}

namespace SWS
{
	public class PathManager : MonoBehaviour
	{
	}

	public class splineMove : MonoBehaviour
	{
		public PathManager pathContainer;
		public DG.Tweening.Tweener tween;

		public void StartMove()
		{
			tween = new DG.Tweening.Tweener();
		}

		/// <summary>
		/// Holds the tween; after the given seconds it plays again, or with 0 until Resume.
		/// </summary>
		public void Pause(float seconds)
		{
			if (tween == null)
				return;
			tween.playing = false;
			if (seconds > 0)
				StartCoroutine(Wait(seconds));
		}

		public void Resume()
		{
			if (tween != null)
				tween.playing = true;
		}

		IEnumerator Wait(float seconds)
		{
			yield return new WaitForSeconds(seconds);
			Resume();
		}
	}

	public class navMove : MonoBehaviour
	{
		public bool moving = true;

		public void Stop()
		{
			moving = false;
		}
	}
}
