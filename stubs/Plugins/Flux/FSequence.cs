// Stands in for Flux's sequence side (FSequence, FSequenceEvent, FContainer, FTimeline): a sequence plays its frames by the
// engine's clock. Its containers, timelines and events are its data, which is not here: no code adds any.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Flux
{
	public class FSequence : MonoBehaviour
	{
		public List<FContainer> Containers = new List<FContainer>();
		public int Length = 600;
		public float Speed = 1f;
		public bool PlayOnStart = true;
		public readonly FSequenceEvent OnFinishedCallback = new FSequenceEvent();

		public bool IsPlaying { get; private set; }
		public bool IsPaused { get; private set; }
		public bool IsFinished { get; private set; }
		public int CurrentFrame { get; private set; }
		public float CurrentTime { get; private set; }
		public float InverseFrameRate => 1f / FrameRate;
		// The frame rate is the sequence's data too: 60 frames a second here.
		const int FrameRate = 60;

		/// <summary>Would ready the sequence's events: it holds none.</summary>
		public void Init() { }

		void Start()
		{
			if (PlayOnStart)
				Play();
		}

		public void Play()
		{
			if (IsPaused)
			{
				Resume();
				return;
			}
			if (IsPlaying)
				return;
			if (IsFinished)
				Rewind();
			IsFinished = false;
			IsPlaying = true;
		}

		/// <summary>Plays on from startFrame.</summary>
		public void Play(int startFrame)
		{
			Play();
			CurrentTime = startFrame * InverseFrameRate;
		}

		/// <summary>Sequences started with one stopwatch stay in step: the engine's clock drives them all.</summary>
		public void Play(System.Diagnostics.Stopwatch stopwatch) => Play();

		public void Pause()
		{
			if (!IsPlaying)
				return;
			IsPlaying = false;
			IsPaused = true;
		}

		public void Resume()
		{
			if (!IsPaused)
				return;
			IsPaused = false;
			IsPlaying = true;
		}

		/// <summary>Goes back to frame 0.</summary>
		public void Stop()
		{
			IsPlaying = IsPaused = false;
			Rewind();
		}

		/// <summary>Would give the timelines a new object to drive: there are none.</summary>
		public void ReplaceOwner(Transform oldOwner, Transform newOwner) { }
		public void ReplaceOwnerByPath(string ownerPath, Transform newOwner) { }

		void Rewind()
		{
			CurrentFrame = 0;
			CurrentTime = 0f;
		}

		void Update()
		{
			if (!IsPlaying)
				return;
			CurrentTime = Mathf.Min(CurrentTime + Time.deltaTime * Speed, Length * InverseFrameRate);
			CurrentFrame = Mathf.Min((int)(CurrentTime * FrameRate), Length);
			if (CurrentFrame >= Length)
			{
				IsPlaying = false;
				IsFinished = true;
				OnFinishedCallback.Invoke(this);
			}
		}
	}

	/// <summary>OnFinishedCallback: listeners called with the finished sequence.</summary>
	public class FSequenceEvent
	{
		readonly List<Action<FSequence>> m_listeners = new List<Action<FSequence>>();

		public void AddListener(Action<FSequence> call) => m_listeners.Add(call);
		public void RemoveAllListeners() => m_listeners.Clear();

		public void Invoke(FSequence sequence)
		{
			foreach (var call in m_listeners.ToArray())
				call(sequence);
		}
	}

	public class FContainer : MonoBehaviour
	{
		public List<FTimeline> Timelines = new List<FTimeline>();
	}

	/// <summary>The events of one owner object, named by its path.</summary>
	public class FTimeline : MonoBehaviour
	{
		public string OwnerPath = "";
	}
}
