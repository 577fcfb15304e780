// Stand-in for the Unity engine: audio sources and the animator.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public struct AnimatorStateInfo
	{
		public int fullPathHash;
	}

	/// <summary>
	/// Keeps the parameters. It also stands in for the animator controller asset, which is not in
	/// this code: the base layer is in the state "Idle.idle" while Speed is 0, else in "Locomotion".
	/// </summary>
	public class Animator : Behaviour
	{
		public float speed = 1;
		public readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

		public void SetFloat(string name, float value) => parameters[name] = value;
		public float GetFloat(string name) => parameters.TryGetValue(name, out var value) ? value : 0;
		public void SetInteger(string name, int value) => parameters[name] = value;

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
			new AnimatorStateInfo { fullPathHash = StringToHash(GetFloat("Speed") == 0 ? "Idle.idle" : "Locomotion") };

		// FNV-1a, so a name hashes the same in every run.
		public static int StringToHash(string name)
		{
			uint hash = 2166136261;
			foreach (char c in name) hash = (hash ^ c) * 16777619;
			return (int)hash;
		}
	}
}
