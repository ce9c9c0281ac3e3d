// Stands in for Flux's events (FEvent, FEventAttribute, FTweenEvent<T>, FTweenVector3): the bases the game's own events build on.
using System;
using UnityEngine;

namespace Flux
{
	[AttributeUsage(AttributeTargets.Class)]
	public class FEventAttribute : Attribute
	{
		public FEventAttribute(string menu) { }
	}

	/// <summary>
	/// The hooks the game's events override. Which events a sequence holds, over which frames and for which object, is
	/// the sequence's data, which is not here: no code gives a sequence an event, so none is called and none has a
	/// sequence or an owner.
	/// </summary>
	public class FEvent : MonoBehaviour
	{
		public FSequence Sequence { get; }
		public Transform Owner { get; }
		public virtual string Text { get; set; }

		protected virtual void OnInit() { }
		protected virtual void OnTrigger(float timeSinceTrigger) { }
		protected virtual void OnUpdateEvent(float timeSinceTrigger) { }
		protected virtual void OnPause() { }
		protected virtual void OnResume() { }
		protected virtual void OnStop() { }
		protected virtual void OnFinish() { }
	}

	public abstract class FTweenEvent<T> : FEvent
	{
		[SerializeField]
		protected T _tween;

		protected abstract void SetDefaultValues();
		protected abstract void ApplyProperty(float t);
	}

	[Serializable]
	public class FTweenVector3
	{
		Vector3 _from;
		Vector3 _to;

		public FTweenVector3(Vector3 from, Vector3 to) { _from = from; _to = to; }

		public Vector3 GetValue(float t) => Vector3.Lerp(_from, _to, t);
	}
}
