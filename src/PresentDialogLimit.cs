/*
 * Declares an empty abstract type with no members.
 */
using UnityEngine;
using PrideRia;

public abstract class PresentDialogLimit {
}
