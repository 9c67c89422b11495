using UnityEngine;
using Xunit;

public class CollectTests
{
	const string Good = "System/Receptions/Goodrec";

	static zonetemporair Zone { get { return Play.Get<zonetemporair>(Good); } }
	static int Tray { get { return Host.Find(Good + "/racinepiece").transform.childCount; } }
	static Vector3 Camera { get { return Host.Find("CameraRig/Main Camera").transform.position; } }

	[Fact]
	public void TheCameraTripCollectsTheTray()
	{
		Play.Start();
		Play.Do("wait 1");
		for (int i = 0; i < 4; i++) Play.Do("hit Pack/Pieces/#0 " + Good);
		Play.Do("wait 4");
		Assert.Equal(4, Tray);
		Assert.Equal(9, Host.Find(Good + "/racinepiece/#0").layer);
		Assert.Equal("4", Play.Label("UI Root/Ingamepan/gobas/Label"));
		Assert.Contains("sound select", Play.Do("click UI Root/Ingamepan/gobas", "wait 0.5"));
		Assert.True(Camera.y < 5.9f && Camera.y > 1.6f);
		Assert.Contains("sound zone", Play.Do("wait 0.6"));
		Assert.Equal(29, Play.Player.mycoins);
		Assert.Equal(0, Tray);
		Assert.Equal(0, Zone.cointocollect);
		Play.Do("wait 1.1");
		Assert.Equal("0", Play.Label("UI Root/Ingamepan/gobas/Label"));
		Assert.True(Camera == Host.Find("CameraRig/positioncam/haute").transform.position);
	}

	[Fact]
	public void TheTrayFillsOnlyWhileFewerThanSevenCoinsWait()
	{
		Play.Start();
		Play.Do("wait 1");
		Zone.cointocollect = 6;
		Play.Do("wait 8");
		Assert.Equal(6, Tray);
		Zone.cointocollect = 9;
		Play.Do("wait 2");
		Assert.Equal(6, Tray);
	}

	[Fact]
	public void AClickDuringTheTripIsHeldAndOneWithTheMenuOpenIsDropped()
	{
		Play.Start();
		Play.Do("wait 1", "click UI Root/Ingamepan/gobas", "wait 0.5", "click UI Root/Ingamepan/gobas", "wait 2");
		Assert.True(Play.Get<camscript>("CameraRig/Main Camera").camismoving);
		Assert.False(Camera == Host.Find("CameraRig/positioncam/haute").transform.position);
		Play.Do("wait 2.5");
		Assert.False(Play.Get<camscript>("CameraRig/Main Camera").camismoving);
		Play.Do("click UI Root/Ingamepan/Menu", "wait 0.1", "click UI Root/Ingamepan/gobas", "wait 0.1");
		Assert.False(Play.Get<camscript>("CameraRig/Main Camera").camismoving);
	}

	[Fact]
	public void TheHintShowsWhileCoinsWaitAndThePlayerHasNone()
	{
		Play.Start();
		Play.Do("wait 1", "hit Pack/Pieces/#0 " + Good);
		Play.Player.mycoins = 0;
		Play.Do("wait 1");
		Assert.Equal(1f, Play.Get<UISprite>("UI Root/Ingamepan/gobas/alpha").alpha);
		Play.Do("click UI Root/Ingamepan/gobas", "wait 1.2");
		Assert.Equal(0f, Play.Get<UISprite>("UI Root/Ingamepan/gobas/alpha").alpha);
	}
}
