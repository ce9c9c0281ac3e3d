// Stands in for Flux's sequence side (FSequence, FContainer, FTimeline): plays a sequence's events over frames by the engine's clock.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Flux
{
	public class FSequence : MonoBehaviour
	{
		public List<FContainer> Containers = new List<FContainer>();
		public int Length = 600;
		public int FrameRate = 60;
		public float Speed = 1f;
		public bool PlayOnStart = true;
		public readonly FSequenceEvent OnFinishedCallback = new FSequenceEvent();

		public bool IsPlaying { get; private set; }
		public bool IsPaused { get; private set; }
		public bool IsFinished { get; private set; }
		public int CurrentFrame { get; private set; }
		public float CurrentTime { get; private set; }
		public float InverseFrameRate => 1f / FrameRate;
		bool m_inited;

		IEnumerable<FEvent> Events()
		{
			foreach (var container in Containers)
				foreach (var timeline in container.Timelines)
					foreach (var ev in timeline.Events)
						yield return ev;
		}

		/// <summary>Ties each event to this sequence and its timeline and calls its OnInit once.</summary>
		public void Init()
		{
			m_inited = true;
			foreach (var container in Containers)
				foreach (var timeline in container.Timelines)
					foreach (var ev in timeline.Events)
					{
						ev.Sequence = this;
						ev.Timeline = timeline;
						ev.Init();
					}
		}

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
			if (!m_inited)
				Init();
			if (IsFinished)
				Rewind(false);
			IsFinished = false;
			IsPlaying = true;
		}

		/// <summary>Plays on from startFrame: the next frame triggers and finishes the events it passes.</summary>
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
			foreach (var ev in Events())
				if (ev.IsActive)
					ev.Pause();
		}

		public void Resume()
		{
			if (!IsPaused)
				return;
			IsPaused = false;
			IsPlaying = true;
			foreach (var ev in Events())
				if (ev.IsActive)
					ev.Resume();
		}

		/// <summary>Stops every event that has triggered and goes back to frame 0.</summary>
		public void Stop()
		{
			IsPlaying = IsPaused = false;
			Rewind(true);
		}

		public void ReplaceOwner(Transform oldOwner, Transform newOwner) => SetOwner(t => t.Owner == oldOwner, newOwner);
		public void ReplaceOwnerByPath(string ownerPath, Transform newOwner) => SetOwner(t => t.OwnerPath == ownerPath, newOwner);

		void SetOwner(Predicate<FTimeline> match, Transform owner)
		{
			foreach (var container in Containers)
				foreach (var timeline in container.Timelines)
					if (match(timeline))
						timeline.Owner = owner;
		}

		void Rewind(bool stopEvents)
		{
			foreach (var ev in Events())
				ev.Rewind(stopEvents);
			CurrentFrame = 0;
			CurrentTime = 0f;
		}

		void Update()
		{
			if (!IsPlaying)
				return;
			CurrentTime = Mathf.Min(CurrentTime + Time.deltaTime * Speed, Length * InverseFrameRate);
			CurrentFrame = Mathf.Min((int)(CurrentTime * FrameRate), Length);
			foreach (var ev in Events())
				ev.UpdateEvent(CurrentFrame);
			if (CurrentFrame >= Length && IsPlaying)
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

	/// <summary>The events of one owner object.</summary>
	public class FTimeline : MonoBehaviour
	{
		public Transform Owner;
		public string OwnerPath = "";
		public List<FEvent> Events = new List<FEvent>();
	}
}
