/*
 * Exposes the text of a serialized label as a read/write string.
 */
using UnityEngine;

public class TutorialBirthdayItemMain : MonoBehaviour
{
  [SerializeField]
  private UILabel m_label;

  public string Label
  {
    get
    {
      return this.m_label.text;
    }
    set
    {
      this.m_label.text = value;
    }
  }
}
