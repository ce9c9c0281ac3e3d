// Stands in for CRI Sofdec (CriMana.Player, CriManaMovieMaterial): shows no frames; a started movie that does not loop ends on its next update.
using UnityEngine;

namespace CriMana
{
	public class Player
	{
		public enum Status { Stop, Playing, PlayEnd }
		public enum SetMode { New }

		public Status status { get; private set; }
		bool m_loop, m_paused;

		public bool SetFile(CriFsBinder binder, string moviePath, SetMode setMode = SetMode.New) => true;

		public void Start() { status = Status.Playing; m_paused = false; }
		public void Pause(bool sw) => m_paused = sw;
		public bool IsPaused() => m_paused;
		public void Loop(bool sw) => m_loop = sw;
		/// <summary>
		/// Volume is ignored here; CRI's player applies it to the movie's audio.
		/// </summary>
		public void SetVolume(float volume) { }

		internal void Update()
		{
			if (status == Status.Playing && !m_paused && !m_loop)
				status = Status.PlayEnd;
		}

		internal void Dispose() => status = Status.Stop;
	}
}

public class CriManaMovieMaterial : MonoBehaviour
{
	public string moviePath;
	public bool loop;
	public bool playOnStart;
	public Material material { get; }
	public bool isMaterialAvailable { get; }
	public CriMana.Player player { get; private set; }

	protected virtual void Awake() => player = new CriMana.Player();

	protected virtual void Start()
	{
		player.Loop(loop);
		if (playOnStart)
			player.Start();
	}

	protected virtual void Update() => player.Update();

	protected virtual void OnDestroy()
	{
		player.Dispose();
		player = null;
	}

	protected virtual void OnMaterialAvailableChanged() { }
}
