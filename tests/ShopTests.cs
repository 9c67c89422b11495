/*
 * Drives the shop panels through clicks. OpenMenu starts from a save and opens the menu. Each test
 * then buys, refuses or rolls skin offers on P1, or picks a theme on P3. It checks coins, dollars,
 * offers, labels and materials, and each test sets its own money and collection in the save.
 */
using System.IO;
using System.Linq;
using Xunit;

public class ShopTests
{
	const string P1 = "UI Root/Bigpanel/P1/";

	static P1Calculs Shop { get { return Play.Get<P1Calculs>("UI Root/Bigpanel/P1"); } }

	static string Skins(params int[] collected)
	{
		// One flag per skin index 0 to 24. For example, Skins(1, 3) gives boolskins=0|1|0|1|0
		// followed by twenty more 0 entries.
		return "boolskins=" + string.Join("|", Enumerable.Range(0, 25).Select(i => collected.Contains(i) ? "1" : "0"));
	}

	static void OpenMenu(string save, int tab = 1)
	{
		Play.Start(save);
		Play.Do("wait 1", "click UI Root/Ingamepan/Menu", "wait 0.5");
		// Tab 1 is open as soon as the menu is; other tabs need their button and a longer wait.
		if (tab != 1) Play.Do("click UI Root/Bigpanel/B" + tab, "wait 1.5");
	}

	[Fact]
	public void BuyingASkinElementCollectsItAndRollsItsSlot()
	{
		OpenMenu(Play.Save("mydollar=6000"));
		int bought = Shop.choice1;
		Play.Do("click " + P1 + "1/buy", "wait 0.2");
		// While the dialog is open the B2 tab collider is off, and both are restored after the
		// answer.
		Assert.True(Play.Get<UIPanel>("UI Root/conpanel").enabled);
		Assert.Equal("Do you want to buy this skin element for 2500$ ?", Play.Label("UI Root/conpanel/achatskinconfirm/label"));
		Assert.False(Play.Get<UnityEngine.BoxCollider>("UI Root/Bigpanel/B2").enabled);
		Play.Do("click UI Root/conpanel/achatskinconfirm/yes", "wait 0.2");
		Assert.True(Play.Player.boolscollectskin[bought]);
		// 6000 minus the 2500 price leaves 3500. The bought slot then rolls to a skin that is
		// neither collected nor shown in another slot, and the new offer is written to the prefs.
		Assert.Equal(3500, Play.Player.mydollar);
		Assert.NotEqual(bought, Shop.choice1);
		Assert.False(Play.Player.boolscollectskin[Shop.choice1]);
		Assert.True(Shop.choice1 != Shop.choice2 && Shop.choice1 != Shop.choice3);
		Assert.Equal(Shop.spritereference[Shop.choice1], Play.Get<UISprite>(P1 + "1/petit sprite").spriteName);
		Assert.False(Play.Get<UIPanel>("UI Root/conpanel").enabled);
		Assert.True(Play.Get<UnityEngine.BoxCollider>("UI Root/Bigpanel/B2").enabled);
		Assert.Contains("p1-choice1=" + Shop.choice1 + "\n", File.ReadAllText(Play.Prefs));
	}

	[Fact]
	public void TheShopRefusesWhatThePlayerCannotPay()
	{
		OpenMenu(Play.Save("mycoin=10"));
		Play.Do("click " + P1 + "2/buy", "wait 1");
		Assert.Equal("You need 2500$", Play.Label("UI Root/info"));
		Assert.False(Play.Get<UIPanel>("UI Root/conpanel").enabled);
		int offer = Shop.choice3;
		Play.Do("click " + P1 + "3/refresh", "wait 1");
		// With 10 coins the 15-coin refresh is refused and the offer is kept. The message label
		// turns off after a further wait.
		Assert.Equal("You need 15 coins", Play.Label("UI Root/info"));
		Assert.Equal(offer, Shop.choice3);
		Play.Do("wait 2.5");
		Assert.False(Play.Get<UILabel>("UI Root/info").enabled);

		OpenMenu(Play.Save("mydollar=6000"));
		offer = Shop.choice2;
		Play.Do("click " + P1 + "2/buy", "wait 0.2", "click UI Root/conpanel/achatskinconfirm/no", "wait 0.2");
		Assert.Equal(6000, Play.Player.mydollar);
		Assert.Equal(offer, Shop.choice2);
		Assert.DoesNotContain(true, Play.Player.boolscollectskin);
		Assert.False(Play.Get<UIPanel>("UI Root/conpanel").enabled);
		Play.Do("click " + P1 + "2/refresh", "wait 0.1");
		// Declining leaves money, offer and collection unchanged, while a paid refresh leaves 10
		// coins and changes the offer.
		Assert.Equal(10, Play.Player.mycoins);
		Assert.NotEqual(offer, Shop.choice2);
	}

	[Fact]
	public void TheRollSkipsShownAndCollectedSkinsAndEmptiesWhenNoneIsLeft()
	{
		OpenMenu(Play.Save(Skins(Enumerable.Range(0, 20).ToArray()), "p1-choice1=20", "p1-choice2=21", "p1-choice3=22", "mycoin=25", "mydollar=6000"));
		for (int i = 0; i < 30 && Play.Player.mycoins >= 15; i++)
		{
			Play.Player.mycoins = 25;
			Play.Do("click " + P1 + "1/refresh", "wait 0.05");
			// Skins 0 to 19 are collected and 20 to 22 are shown, so the roll can only land on 23
			// or 24.
			Assert.Contains(Shop.choice1, new[] { 23, 24 });
		}
		Play.Start(Play.Save(Skins(Enumerable.Range(0, 22).ToArray()), "p1-choice1=22", "p1-choice2=23", "p1-choice3=24", "mydollar=6000"));
		Play.Do("wait 1", "click UI Root/Ingamepan/Menu", "wait 0.5", "click " + P1 + "3/buy", "wait 0.2", "click UI Root/conpanel/achatskinconfirm/yes", "wait 0.2");
		// With 0 to 21 collected and 22 and 23 shown, buying 24 leaves no candidate, so the slot
		// holds 31 and shows the null sprite.
		Assert.Equal(31, Shop.choice3);
		Assert.Equal("null", Play.Get<UISprite>(P1 + "3/petit sprite").spriteName);
	}

	[Fact]
	public void ACompleteThemeDressesTheBoard()
	{
		OpenMenu(Play.Save(Skins(10, 11, 12, 13, 14, 15, 16, 17, 18)), 3);
		// Skins 10 to 18 give DJ its confirm mark, while Nature stays locked and the Street deco
		// stays in place.
		Assert.Equal("confirm", Play.Get<UISprite>("UI Root/Bigpanel/P3/DJ/5/confcanc").spriteName);
		Play.Do("click UI Root/Bigpanel/P3/Nature/select", "wait 1");
		Assert.Equal("You need the 5 elements", Play.Label("UI Root/info"));
		Assert.Equal("decoStreet(Clone)", Host.Find("deco/#0").name);
		Play.Do("click UI Root/Bigpanel/P3/DJ/select", "wait 0.1");
		Assert.Equal("decoDJ(Clone)", Host.Find("deco/#0").name);
		Assert.Equal(1, Host.Find("deco").transform.childCount);
		Assert.Equal("DJ 11", Play.Get<UnityEngine.MeshRenderer>("Proto/Reception").sharedMaterials[0].name);
		Assert.Equal("DJ 12", Play.Get<UnityEngine.MeshRenderer>("Pack/Pieces/#0").sharedMaterials[0].name);
		Assert.Equal("DJ 13", Play.Get<Dropzone>("System/Dropzone").piecemat[1].name);
		// A piece named piecexp shows the bonusxp material in slot 2 and takes the theme material
		// back once renamed piece.
		Host.Find("Pack/Pieces/#1").name = "piecexp";
		Play.Do("wait 0.1");
		Assert.Equal("bonusxp 2", Play.Get<UnityEngine.MeshRenderer>("Pack/Pieces/#1").sharedMaterials[2].name);
		Host.Find("Pack/Pieces/#1").name = "piece";
		Play.Do("wait 0.1");
		Assert.Equal("DJ 14", Play.Get<UnityEngine.MeshRenderer>("Pack/Pieces/#1").sharedMaterials[2].name);
		Play.Do("click UI Root/Bigpanel/P3/Street/select", "wait 0.1");
		Assert.Equal("decoStreet(Clone)", Host.Find("deco/#0").name);
		Assert.Equal("Street 12", Play.Get<UnityEngine.MeshRenderer>("Pack/Pieces/#0").sharedMaterials[0].name);
	}
}
