/*
 * Base shop item whose Initialize does nothing unless overridden.
 */
using UnityEngine;

public class ShopItem: MonoBehaviour
{
	public virtual void Initialize() { }
}
