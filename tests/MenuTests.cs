using Xunit;

public class MenuTests
{
	const string Big = "UI Root/Bigpanel/";

	static int Back { get { return Play.Get<UISprite>(Big + "back").bottomAnchor.absolute; } }
	static UIPanel Page(int n) { return Play.Get<UIPanel>(Big + "P" + n); }

	[Fact]
	public void TheMenuOpensSwitchesTabsAndCloses()
	{
		Play.Start();
		Play.Do("wait 1");
		Assert.Contains("sound select", Play.Do("click UI Root/Ingamepan/Menu", "wait 0.5"));
		Assert.True(Play.Get<UIPanel>("UI Root/Bigpanel").enabled);
		Assert.True(Page(1).enabled);
		Assert.Equal(1f, Play.Get<UISprite>(Big + "derriere").alpha);
		Assert.Equal(-300, Back);
		Assert.True(Play.Get<UIButton>(Big + "B1").defaultColor.g == 1 && Play.Get<UIButton>(Big + "B1").defaultColor.r == 0);
		int[] anchors = new int[5];
		for (int tab = 2; tab <= 4; tab++)
		{
			Play.Do("click " + Big + "B" + tab, "wait 1.5");
			for (int n = 1; n <= 4; n++) Assert.Equal(n == tab, Page(n).enabled);
			Assert.Equal(1f, Page(tab).alpha);
			Assert.Equal(0, Play.Get<UIButton>(Big + "B" + tab).defaultColor.r);
			anchors[tab] = Back;
		}
		Assert.Equal(new[] { 0, 0, -350, -400, -450 }, anchors);
		Assert.True(Play.Get<UIPanel>(Big + "P2/Scroll").enabled == false);
		Play.Do("click " + Big + "B5", "wait 0.1");
		Assert.False(Play.Get<UIPanel>("UI Root/Bigpanel").enabled);
		Assert.False(Play.Get<UnityEngine.BoxCollider>(Big + "B1").enabled);
		Play.Do("tap -1 0.6");
		Assert.Equal(24, Play.Player.mycoins);
		Play.Do("click UI Root/Ingamepan/Menu", "wait 0.5", "click " + Big + "B2", "wait 0.1");
		Assert.True(Page(1).alpha < 1);
	}

	[Fact]
	public void TabFourTakesItsOwnPagesAnchor()
	{
		Play.Start();
		Play.Do("wait 1", "click UI Root/Ingamepan/Menu", "wait 0.5", "click " + Big + "B4", "wait 1.5");
		Assert.Equal(Play.Get<UISprite>(Big + "P4/Sprite").bottomAnchor.absolute, Back);
	}

	[Fact]
	public void AClickDuringATabChangeIsDropped()
	{
		Play.Start();
		Play.Do("wait 1", "click UI Root/Ingamepan/Menu", "wait 0.5", "click " + Big + "B2", "click " + Big + "B3", "click " + Big + "B5", "wait 1.5");
		Assert.True(Page(2).enabled);
		Assert.False(Page(3).enabled);
		Assert.True(Play.Get<UIPanel>(Big + "P2/Scroll").enabled);
		Assert.True(Play.Get<UIPanel>("UI Root/Bigpanel").enabled);
	}

	[Fact]
	public void TheOpenMenuBlocksTheGameActions()
	{
		Play.Start();
		Play.Do("wait 1", "hit Pack/Pieces/#0 System/Receptions/Goodrec", "click UI Root/Ingamepan/Menu", "wait 0.5");
		Assert.True(Play.Player.forbidingamaactions);
		string printed = Play.Do("tap -1 0.6", "click UI Root/Ingamepan/gobas", "click UI Root/Ingamepan/Menu", "wait 0.1");
		Assert.Equal(25, Play.Player.mycoins);
		Assert.False(Play.Get<camscript>("CameraRig/Main Camera").camismoving);
		Assert.DoesNotContain("sound", printed);
	}
}
