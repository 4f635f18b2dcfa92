/*
 * Show records the offered paid tab and the prior tab index, then activates.
 */
using UnityEngine;

public class BuyTabScreen: MonoBehaviour
{
	public PaidTab tab;
	public int previousTab;

	public void Show(PaidTab tab, int previousTab)
	{
		this.tab = tab;
		this.previousTab = previousTab;
		gameObject.SetActive(true);
	}
}
