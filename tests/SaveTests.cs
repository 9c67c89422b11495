/*
 * Checks that saved state survives restarts. Each test starts the game from a save text, drives
 * input or sets component fields, and waits so the game can react. It then compares player values,
 * the board or the prefs file.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SaveTests
{
	static string Board()
	{
		// Joins every descendant of the three packs as its name without the (Clone) suffix, plus
		// its position and rotation. Skip(1) drops each pack's own Transform, which
		// GetComponentsInChildren returns first.
		return string.Join(";", new[] { "Pack/Pieces", "Pack/Tickets", "Pack/Objets" }.SelectMany(p =>
			Host.Find(p).GetComponentsInChildren<Transform>().Skip(1).Select(t => t.name.Replace("(Clone)", "") + t.position + t.rotation)));
	}

	/// <summary>
	/// Whole minutes of local time, so Minute() - 95 marks a moment 95 minutes ago in the save's
	/// totalminute.
	/// </summary>
	static int Minute() { return (int)(DateTime.Now.Ticks / TimeSpan.TicksPerMinute); }

	[Fact]
	public void TheGameComesBackWhereThePlayerLeftIt()
	{
		Play.Start();
		Play.Do("wait 1", "tap -1 0.6", "tap -1.5 0.5", "tap -0.5 0.7", "hit Pack/Tickets/#0 System/Receptions/Goodrec");
		Play.Get<Dropzone>("System/Dropzone").createticket = true;
		// These edits give the restart something to restore: a bonus piece, a turned piece and a
		// chosen skin, all checked after the reload.
		Host.Find("Pack/Pieces/#4").name = "piecexp";
		Host.Find("Pack/Pieces/#5").transform.rotation = Quaternion.Euler(0, 30, 0);
		Play.Get<changedeco>("deco").skinselected = 4;
		Play.Do("wait 1");
		Playerdata p = Play.Player;
		string before = p.mycoins + " " + p.mydollar + " " + p.mylevel + " " + p.myxp + " " + Board();
		P1Calculs shop = Play.Get<P1Calculs>("UI Root/Bigpanel/P1");
		string offers = shop.choice1 + " " + shop.choice2 + " " + shop.choice3;
		Play.Do("quit");

		Play.Start(File.ReadAllText(Play.Prefs));
		Play.Do("wait 0.1");
		p = Play.Player;
		Assert.Equal(before, p.mycoins + " " + p.mydollar + " " + p.mylevel + " " + p.myxp + " " + Board());
		shop = Play.Get<P1Calculs>("UI Root/Bigpanel/P1");
		Assert.Equal(offers, shop.choice1 + " " + shop.choice2 + " " + shop.choice3);
		Assert.Equal(23, Host.Find("Pack/Pieces").transform.childCount);
		Assert.Equal("Ticket100", Host.Find("Pack/Tickets/#0").name);
		Assert.Equal(1, Host.Find("Pack/Objets").transform.childCount);
		Assert.Equal("bonusxp 0", Play.Get<MeshRenderer>("Pack/Pieces/#4").sharedMaterials[0].name);
		Assert.Equal("decoGarden(Clone)", Host.Find("deco/#0").name);
		Assert.DoesNotContain("exception", Play.Output);
	}

	[Fact]
	public void OfflineCoinsAreAddedBelowTheMaximumAndCapped()
	{
		string save = Play.Save();
		// Each row is starting coins, minutes away and expected coins. 10 coins after 95 minutes
		// become 19, after 300 minutes they stop at 25, and 25 or 30 stay as they are.
		foreach (int[] c in new[] { new[] { 10, 95, 19 }, new[] { 10, 300, 25 }, new[] { 25, 300, 25 }, new[] { 30, 300, 30 } })
		{
			Play.Start(Play.Edit(save, "mycoin=" + c[0], "totalminute=" + (Minute() - c[1])));
			Play.Do("wait 0.1");
			Assert.Equal(c[2], Play.Player.mycoins);
		}
	}

	[Fact]
	public void EscapeSavesAtOnceAndPauseOnlyOnceReady()
	{
		string save = Play.Save();
		Play.Start(save);
		// A pause right after start leaves the file equal to the save. After the short wait a
		// pause writes the new coin count, and Escape writes with no wait.
		Play.Do("pause");
		Assert.Equal(save, File.ReadAllText(Play.Prefs));
		Play.Do("wait 0.1");
		Play.Player.mycoins = 7;
		Play.Do("pause");
		Assert.Contains("mycoin=7\n", File.ReadAllText(Play.Prefs));
		Play.Player.mycoins = 8;
		Play.Do("key Escape");
		Assert.Contains("mycoin=8\n", File.ReadAllText(Play.Prefs));
	}

	[Fact]
	public void DeleteallAndDelplayerprefStartANewGame()
	{
		string save = Play.Save("mycoin=3", "mydollar=900");
		Play.Start(save);
		// Both reset paths drop the saved 3 coins and 900 dollars for the new-game values.
		Play.Get<savegame>("System").deleteall = true;
		Play.Do("wait 0.1");
		Assert.Equal(25, Play.Player.mycoins);
		Assert.Equal(0, Play.Player.mydollar);

		Play.Start(save);
		new GameObject("editor").AddComponent<delplayerpref>();
		Play.Do("wait 0.1");
		Assert.Equal(25, Play.Player.mycoins);
		Assert.Equal(20, Host.Find("Pack/Pieces").transform.childCount);
	}
}
