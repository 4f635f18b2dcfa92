/*
 * Switches the shop between tabs, each pairing a ShopPanel with a button image, so that one tab is
 * shown with the active sprite and the rest are hidden. Initialize runs once to set the singleton
 * and set up panels, items and paid tabs. Enabling the shop logs an event and opens tab 0.
 */
using UnityEngine;

public class ShopController: MonoBehaviour
{
	private static ShopController instance;

	public static ShopController Instance
	{
		get
		{
			if (instance == null)
				instance = FindObjectOfType<ShopController>();
			return instance;
		}
	}

	[System.Serializable]
	public class Tab
	{
		public ShopPanel panel;
		public UnityEngine.UI.Image button;
	};

	public Tab[] tabs;

	[UnityEngine.HideInInspector]
	public int selectedTab;
	
	public Sprite activeTabSprite;
	public Sprite inactiveTabSprite;
	public BuyTabScreen buyTabScreen;

	[System.NonSerialized]
	bool initialized = false;
	
	public void Initialize()
	{
		if (!initialized)
		{
			// A second shop stops here without initializing and leaves the first as the instance.
			if (instance != null && instance != this)
			{
				Debug.Log ("Больше одного магазина, ахтунг!");
				return;
			}
			instance = this;
			
			// Needs at least four tabs. The loop below calls this panel's Initialize again.
			tabs [3].panel.Initialize ();

			foreach (Tab tab in tabs)
				tab.panel.Initialize ();

			initialized = true;

			// Passing true also finds items under inactive objects, such as hidden tab panels.
			ShopItem[] shopItems = GetComponentsInChildren<ShopItem>(true);
			foreach (ShopItem shopItem in shopItems)
			{
				shopItem.Initialize();
			}
			PaidTab[] paidTabs = GetComponentsInChildren<PaidTab>(true);
			foreach (PaidTab paidTab in paidTabs)
			{
				paidTab.Initialize();
			}
		}
	}

	void OnEnable()
	{
		LANRIDORFlurry.Instance.pSetEventStr("Shop");
		SelectTab(0);
	}
		
	void OnDisable()
	{
		LANRIDORFlurry.Instance.pSetEventStr("Close Shop");
	}
	
	public void SelectTab(int index)
	{
		PaidTab tab = tabs[index].button.GetComponentInChildren<PaidTab>();
		if (tab != null && !tab.bought)
		{
			// Receives the previous selectedTab before it is overwritten below, and the switch
			// still goes ahead.
			buyTabScreen.Show( tab, selectedTab );
		}

		foreach (Tab shopTab in tabs)
		{
			// Only the panel that was open gets OnClose.
			if (shopTab.panel.gameObject.activeSelf)
				shopTab.panel.OnClose();
			shopTab.panel.gameObject.SetActive(false);
			shopTab.button.sprite = inactiveTabSprite;
		}
		tabs[index].panel.gameObject.SetActive(true);
		tabs[index].button.sprite = activeTabSprite;
		tabs[index].panel.OnOpen();
		selectedTab = index;
	}
}
