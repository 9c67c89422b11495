using System.IO;
using Xunit;

public class NewGameTests
{
	[Fact]
	public void NewGameStartsWithItsStartPackAndSaves()
	{
		Play.Start();
		Play.Do("wait 3");
		Assert.DoesNotContain("exception", Play.Output);
		Assert.Equal("25/25", Play.Label("UI Root/timer/minmax"));
		Assert.Equal("0$", Play.Label("UI Root/timer/gold"));
		Assert.Equal(25, Play.Player.mycoins);
		Assert.Equal(25, Play.Player.mymaximumcoin);
		Assert.Equal(0, Play.Player.mylevel);
		Assert.Equal(1, Play.Get<changedeco>("deco").skinselected);
		Assert.Equal(1f, UnityEngine.Time.timeScale);
		Assert.Equal(20, Host.Find("Pack/Pieces").transform.childCount);
		Assert.Equal("piece", Host.Find("Pack/Pieces/#0").name);
		Assert.Equal("Ticket50 Ticket100 Ticket250", string.Join(" ", Host.Find("Pack/Tickets/#0").name, Host.Find("Pack/Tickets/#1").name, Host.Find("Pack/Tickets/#2").name));
		Assert.Equal("decoStreet(Clone)", Host.Find("deco/#0").name);
		P1Calculs shop = Play.Get<P1Calculs>("UI Root/Bigpanel/P1");
		Assert.NotEqual(shop.choice1, shop.choice2);
		Assert.NotEqual(shop.choice2, shop.choice3);
		Assert.NotEqual(shop.choice1, shop.choice3);
		Assert.Contains("savefilpresent=1", File.ReadAllText(Play.Prefs));
		Assert.Contains("p1-choice3=" + shop.choice3, File.ReadAllText(Play.Prefs));
	}
}
