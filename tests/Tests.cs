/*
 * Drives PinchZoom and ShopController through Program's builders, checking camera size and
 * position after touch frames, and panel, sprite and buy-tab screen state after activation and tab
 * selection. PlayerPrefs, LANRIDORFlurry.Instance and ShopController.Instance are static, so one
 * fact's writes stay visible to later facts.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

public class Tests
{
	/// <summary>
	/// A finger's previous position is its position minus its delta, so the gap between fingers
	/// goes from 100 to 120 pixels in apart and from 160 to 100 in together.
	/// </summary>
	static readonly Touch[] apart = { Finger(90, 0, -10, 0), Finger(210, 0, 10, 0) };
	static readonly Touch[] together = { Finger(100, 0, 30, 0), Finger(200, 0, -30, 0) };

	[Fact]
	public void PinchScalesSizeWithinMinZoomAndStartSize()
	{
		PinchZoom map = BuildMap(20);
		Camera camera = map.mapCamera;
		Frame(map, apart);
		Assert.Equal(10, camera.orthographicSize);
		Frame(map, apart);
		// A second outward pinch is expected to stop at 7, and an inward one at the starting 20.
		Assert.Equal(7, camera.orthographicSize);
		Frame(map, together);
		Assert.Equal(20, camera.orthographicSize);
	}

	[Fact]
	public void DragMovesAgainstFingerScaledAndStopsAtBounds()
	{
		PinchZoom map = BuildMap(20);
		Transform camera = map.mapCamera.transform;
		Frame(map, apart);
		Frame(map, Finger(0, 0, 30, -40));
		// At size 10, a (30, -40) drag is expected to move the camera by half the delta against
		// the finger, with screen y mapped to world z.
		Assert.Equal(new Vector3(-15, 0, 20), camera.position);
		Frame(map, Finger(0, 0, -4000, 4000));
		// Oversized drags are expected to stop at x ±500 and z ±300.
		Assert.Equal(new Vector3(500, 0, -300), camera.position);
		Frame(map, Finger(0, 0, 4000, -4000));
		Assert.Equal(new Vector3(-500, 0, 300), camera.position);
	}

	[Fact]
	public void OpenShowsTabZeroAndCloseSendsEvent()
	{
		ShopController shop = BuildShop();
		shop.gameObject.SetActive(true);
		Assert.Equal(new[] { true, false, false, false }, shop.tabs.Select(tab => tab.panel.gameObject.activeSelf));
		Assert.Same(shop.activeTabSprite, shop.tabs[0].button.sprite);
		Assert.Equal("Shop", LANRIDORFlurry.Instance.events[^1]);
		shop.gameObject.SetActive(false);
		Assert.Equal("Close Shop", LANRIDORFlurry.Instance.events[^1]);
	}

	[Fact]
	public void UnboughtPaidTabOffersItForSaleAndStillSwitches()
	{
		ShopController shop = BuildShop();
		GameObject screen = shop.buyTabScreen.gameObject;
		shop.gameObject.SetActive(true);
		shop.SelectTab(1);
		Assert.False(shop.tabs[0].panel.gameObject.activeSelf);
		Assert.False(screen.activeSelf);
		shop.SelectTab(2);
		Assert.True(screen.activeSelf);
		Assert.Equal(1, shop.buyTabScreen.previousTab);
		Assert.True(shop.tabs[2].panel.gameObject.activeSelf);
		screen.SetActive(false);
		PaidTab paidTab = shop.buyTabScreen.tab;
		// The key is the button object's name, "Tab2".
		PlayerPrefs.SetInt(paidTab.name, 1);
		paidTab.Initialize();
		shop.SelectTab(2);
		Assert.False(screen.activeSelf);
	}

	[Fact]
	public void FirstShopInitializedStaysInstance()
	{
		ShopController first = BuildShop();
		first.Initialize();
		BuildShop().Initialize();
		Assert.Same(first, ShopController.Instance);
	}
}
