// Stands in for Flux's events (FEvent, FEventAttribute, FTweenEvent<T>, FTweenVector3): an event over a frame range of its sequence.
using System;
using UnityEngine;

namespace Flux
{
	[AttributeUsage(AttributeTargets.Class)]
	public class FEventAttribute : Attribute
	{
		public FEventAttribute(string menu) { }
	}

	/// <summary>Triggered when its sequence reaches StartFrame, updated each frame until EndFrame, then finished.</summary>
	public class FEvent : MonoBehaviour
	{
		public int StartFrame;
		public int EndFrame = 1;

		public FSequence Sequence { get; internal set; }
		public FTimeline Timeline { get; internal set; }
		public Transform Owner => Timeline != null ? Timeline.Owner : null;
		public virtual string Text { get; set; }
		public float LengthTime => (EndFrame - StartFrame) * Sequence.InverseFrameRate;

		internal bool IsActive => m_triggered && !m_finished;
		bool m_triggered, m_finished;

		internal void Init() => OnInit();
		internal void Pause() => OnPause();
		internal void Resume() => OnResume();

		internal void UpdateEvent(int frame)
		{
			if (m_finished || frame < StartFrame)
				return;
			float timeSinceTrigger = (Mathf.Min(frame, EndFrame) - StartFrame) * Sequence.InverseFrameRate;
			if (!m_triggered)
			{
				m_triggered = true;
				OnTrigger(timeSinceTrigger);
			}
			if (frame < EndFrame)
				OnUpdateEvent(timeSinceTrigger);
			else
			{
				m_finished = true;
				OnFinish();
			}
		}

		internal void Rewind(bool stop)
		{
			if (stop && m_triggered)
				OnStop();
			m_triggered = m_finished = false;
		}

		protected virtual void OnInit() { }
		protected virtual void OnTrigger(float timeSinceTrigger) { }
		protected virtual void OnUpdateEvent(float timeSinceTrigger) { }
		protected virtual void OnPause() { }
		protected virtual void OnResume() { }
		protected virtual void OnStop() { }
		protected virtual void OnFinish() { }
	}

	/// <summary>Applies its tween from 0 at the trigger to 1 at the finish.</summary>
	public abstract class FTweenEvent<T> : FEvent
	{
		[SerializeField]
		protected T _tween;

		protected override void OnInit()
		{
			if (_tween == null)
				SetDefaultValues();
		}

		protected override void OnTrigger(float timeSinceTrigger) => ApplyProperty(0f);
		protected override void OnUpdateEvent(float timeSinceTrigger) => ApplyProperty(timeSinceTrigger / LengthTime);
		protected override void OnFinish() => ApplyProperty(1f);

		protected abstract void SetDefaultValues();
		protected abstract void ApplyProperty(float t);
	}

	[Serializable]
	public class FTweenVector3
	{
		public Vector3 _from;
		public Vector3 _to;

		public FTweenVector3(Vector3 from, Vector3 to) { _from = from; _to = to; }

		public Vector3 GetValue(float t) => Vector3.Lerp(_from, _to, t);
	}
}
