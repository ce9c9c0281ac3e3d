/*
 * Attaches to an animator's object and stores a reserved state name, which it plays by name each
 * time the object becomes enabled. Callers get a shared instance through either Get overload, and
 * an instance is added on first use.
 */
using UnityEngine;

public class FooterAnimation : MonoBehaviour
{
	private string state;
	
	public Animator Animator { get; set; }
	
	public static FooterAnimation Get(GameObject go)
	{
		FooterAnimation footerAnimation = go.GetComponent<FooterAnimation>();
		if (footerAnimation == null)
		{
			// The GameObject overload returns null when no Animator is present, rather than adding
			// the component.
			Animator component = go.GetComponent<Animator>();
			if (component == null)
			{
				return null;
			}
			footerAnimation = go.AddComponent<FooterAnimation>();
			footerAnimation.Animator = component;
		}
		return footerAnimation;
	}
	
	public static FooterAnimation Get(Animator animator)
	{
		GameObject gameObject = animator.gameObject;
		if (gameObject == null)
		{
			return null;
		}
		FooterAnimation footerAnimation = gameObject.GetComponent<FooterAnimation>();
		if (footerAnimation == null)
		{
			footerAnimation = gameObject.AddComponent<FooterAnimation>();
			footerAnimation.Animator = animator;
		}
		return footerAnimation;
	}
	
	public void Play(string stateName)
	{
		base.gameObject.GetComponent<Animator>().Play(stateName);
	}
	
	public void PlayReserve(string stateName)
	{
		// Nothing plays here; the stored state is played on the next OnEnable.
		this.state = stateName;
	}
	
	private void OnEnable()
	{
		this.Play(this.state);
	}
}
