using Xunit;

public class GoldShopTests
{
	const string P4 = "UI Root/Bigpanel/P4/";

	static void OpenGoldShop()
	{
		Play.Start();
		Play.Do("wait 1", "click UI Root/Ingamepan/Menu", "wait 0.5", "click UI Root/Bigpanel/B4", "wait 1.5");
	}

	[Fact]
	public void TheUnpaidStoreGivesNoCoins()
	{
		OpenGoldShop();
		Play.Do("click " + P4 + "buy50", "click " + P4 + "buy100", "click " + P4 + "buy300", "wait 0.2");
		Assert.Equal(25, Play.Player.mycoins);
		Assert.DoesNotContain("exception", Play.Output);
	}

	[Fact]
	public void APaidProductAddsItsCoins()
	{
		SA_Singleton<UM_InAppPurchaseManager>.instance.MarkPaidForTest("100gold", true);
		try
		{
			OpenGoldShop();
			Assert.Equal(125, Play.Player.mycoins);
			Play.Do("click " + P4 + "buy100", "wait 0.1");
			Assert.Equal(225, Play.Player.mycoins);
		}
		finally
		{
			SA_Singleton<UM_InAppPurchaseManager>.instance.MarkPaidForTest("100gold", false);
		}
	}

	[Fact]
	public void MuteSilencesEverySoundUntilPressedAgain()
	{
		OpenGoldShop();
		Play.Do("click " + P4 + "mute/mutesound", "wait 0.1");
		Assert.Equal(1f, Host.Find(P4 + "mute/muteactifsprite").transform.localScale.x);
		string printed = Play.Do("click UI Root/Bigpanel/B5", "wait 0.1", "tap -1 0.6", "hit Pack/Pieces/#0 System/Receptions/Goodrec", "click UI Root/Ingamepan/Menu", "wait 2");
		Assert.DoesNotContain("sound", printed);
		Assert.Equal(24, Play.Player.mycoins);
		Play.Do("click UI Root/Bigpanel/B4", "wait 1.5", "click " + P4 + "mute/mutesound", "wait 0.1");
		Assert.Equal(0f, Host.Find(P4 + "mute/muteactifsprite").transform.localScale.x);
		printed = Play.Do("click UI Root/Bigpanel/B5", "wait 0.1", "tap -1 0.6", "hit Pack/Pieces/#0 System/Receptions/Goodrec");
		Assert.Contains("sound drop", printed);
		Assert.Contains("sound collect", printed);
	}
}
