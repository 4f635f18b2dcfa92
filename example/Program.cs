// The start: plays the engine's part, sends frames and taps and prints what came of them.
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Components are added while the object is inactive, so the stub runs no Awake or OnEnable
	/// until SetActive(true), after mapCamera and its size are set.
	/// </summary>
	public static PinchZoom BuildMap(float size)
	{
		GameObject map = new GameObject("Map");
		map.SetActive(false);
		// A Transform subclass takes slot 0 in the stub, so map.transform becomes this
		// RectTransform.
		map.AddComponent<RectTransform>();
		PinchZoom zoom = map.AddComponent<PinchZoom>();
		zoom.mapCamera = new GameObject("Camera").AddComponent<Camera>();
		zoom.mapCamera.orthographicSize = size;
		map.SetActive(true);
		return zoom;
	}

	public static Touch Finger(float x, float y, float dx, float dy) => new Touch { position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy) };

	/// <summary>
	/// One simulated frame: the touches remain in Input.touches afterwards, and SendMessage invokes
	/// Update, public or not, on each component of the map.
	/// </summary>
	public static void Frame(PinchZoom map, params Touch[] touches)
	{
		Input.touches = touches;
		map.gameObject.SendMessage("Update");
	}

	static GameObject Child(string name, GameObject parent)
	{
		GameObject child = new GameObject(name);
		child.transform.SetParent(parent.transform);
		return child;
	}

	/// <summary>
	/// Tab i pairs a ShopPanel on Panel{i}, which holds one ShopItem, with an Image on Tab{i}; the
	/// shop stays inactive so its controller gets no Awake or OnEnable before these fields are set.
	/// </summary>
	public static ShopController BuildShop()
	{
		GameObject shop = new GameObject("Shop");
		shop.SetActive(false);
		ShopController controller = shop.AddComponent<ShopController>();
		controller.tabs = new ShopController.Tab[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject panel = Child("Panel" + i, shop);
			Child("Item" + i, panel).AddComponent<ShopItem>();
			controller.tabs[i] = new ShopController.Tab { panel = panel.AddComponent<ShopPanel>(), button = Child("Tab" + i, shop).AddComponent<Image>() };
		}
		// The PaidTab's name comes from its object, so its PlayerPrefs key is "Tab2".
		controller.tabs[2].button.gameObject.AddComponent<PaidTab>();
		controller.buyTabScreen = new GameObject("BuyTabScreen").AddComponent<BuyTabScreen>();
		controller.buyTabScreen.gameObject.SetActive(false);
		// Distinct instances, so tests can tell active from inactive by reference.
		controller.activeTabSprite = new Sprite();
		controller.inactiveTabSprite = new Sprite();
		return controller;
	}

	static void Print(string gesture, Camera camera) => Debug.Log(gesture + ": size " + camera.orthographicSize + ", position " + camera.transform.position);

	public static void Main()
	{
		PinchZoom map = BuildMap(20);
		Frame(map, Finger(90, 0, -10, 0), Finger(210, 0, 10, 0));
		Print("Pinch", map.mapCamera);
		Frame(map, Finger(100, 100, 30, -40));
		Print("Drag", map.mapCamera);
		ShopController shop = BuildShop();
		shop.Initialize();
		shop.gameObject.SetActive(true);
		shop.SelectTab(2);
		Debug.Log("Tab 2: buy-tab screen shows " + shop.buyTabScreen.gameObject.activeSelf + ", previous tab " + shop.buyTabScreen.previousTab);
		shop.gameObject.SetActive(false);
	}
}
