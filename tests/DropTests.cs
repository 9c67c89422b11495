using UnityEngine;
using Xunit;

public class DropTests
{
	static int Pieces { get { return Host.Find("Pack/Pieces").transform.childCount; } }

	static bool Led(int n) { return Play.Get<UISprite>("UI Root/leds/" + n).enabled; }

	[Fact]
	public void ATapOnTheDropZoneDropsACoin()
	{
		Play.Start();
		Play.Do("wait 1");
		string printed = Play.Do("tap -1.3 0.5");
		Assert.Equal(21, Pieces);
		Transform coin = Host.Find("Pack/Pieces/#20").transform;
		Assert.Equal("piece", coin.name);
		Assert.True(coin.position == new Vector3(-1.3f, 1, 0.5f));
		Assert.Equal("Street 12", coin.GetComponent<MeshRenderer>().sharedMaterials[0].name);
		Assert.Equal("24/25", Play.Label("UI Root/timer/minmax"));
		Assert.True(Led(1));
		Assert.False(Led(2));
		Assert.Contains("sound drop", printed);
	}

	[Fact]
	public void ABurstHoldsFourCoinsUntilItsPauseEnds()
	{
		Play.Start();
		Play.Do("wait 1", "tap -1 0.6", "tap -1 0.6", "tap -1 0.6", "tap -1 0.6", "tap -1 0.6");
		Assert.Equal(24, Pieces);
		Assert.True(Led(4));
		Play.Do("wait 3");
		Assert.False(Led(1));
		Play.Do("tap -1 0.6");
		Assert.Equal(25, Pieces);
	}

	[Fact]
	public void NoCoinBesideTheZoneWithoutCoinsOrWithTheMenuOpen()
	{
		Play.Start();
		Play.Do("wait 1", "tap -1 0", "tap -3 0.6");
		Assert.Equal(20, Pieces);
		Play.Player.mycoins = 0;
		Play.Do("tap -1 0.6");
		Assert.Equal(20, Pieces);
		Play.Player.mycoins = 5;
		Play.Do("click UI Root/Ingamepan/Menu", "wait 0.1", "tap -1 0.6");
		Assert.Equal(20, Pieces);
		Assert.Equal(5, Play.Player.mycoins);
	}

	[Fact]
	public void DropsBringTicketsAndPrizesUpToTheirCaps()
	{
		Play.Start();
		Play.Do("wait 1");
		Dropzone zone = Play.Get<Dropzone>("System/Dropzone");
		Transform tickets = Host.Find("Pack/Tickets").transform, prizes = Host.Find("Pack/Objets").transform;
		for (int i = 0; i < 400; i++)
		{
			Play.Player.mycoins = 25;
			zone.cooldown = 0;
			Play.Do("tap -1 0.6");
			Assert.True(tickets.childCount <= 5 && prizes.childCount <= 2);
		}
		Assert.Equal(5, tickets.childCount);
		Assert.Equal(2, prizes.childCount);
		for (int i = 3; i < 5; i++)
		{
			Transform t = tickets.GetChild(i);
			Assert.True(t.name.StartsWith("Ticket") && t.position.x >= -1.7f && t.position.x <= -0.3f && t.position.z >= -0.3f && t.position.z <= 0.7f);
		}
		zone.createticket = true;
		Play.Do("wait 0.1");
		Assert.Equal(3, prizes.childCount);
	}
}
