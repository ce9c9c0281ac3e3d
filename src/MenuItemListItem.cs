/*
 * Holds one item row's widgets, which MenuItemListMain fills and wires to buttons.
 */
using UnityEngine;

public class MenuItemListItem : MonoBehaviour
{
  public UITexture imgItem;
  public UILabel labelName;
  public UILabel labelHaveNum;
  public UILabel labelText;
  public GameObject ctrlLimit;
  public UILabel labelLimit;
  public UILabel labelBtn;
  public GameObject btnTarget;
}
