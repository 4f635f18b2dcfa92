/*
 * Base tab panel whose initialize, open and close hooks do nothing unless overridden.
 */
using UnityEngine;

public class ShopPanel: MonoBehaviour
{
	public virtual void Initialize() { }
	public virtual void OnOpen() { }
	public virtual void OnClose() { }
}
