using UnityEngine;
using Xunit;

public class CatchTests
{
	const string Good = "System/Receptions/Goodrec";
	const string Bad = "System/Receptions/Badrec";

	static zonetemporair Zone { get { return Play.Get<zonetemporair>(Good); } }
	static Transform Pool { get { return Host.Find("ObjectPool").transform; } }

	[Fact]
	public void ACoinCaughtByTheGoodReceptionIsCounted()
	{
		Play.Start();
		Play.Do("wait 1");
		GameObject coin = Host.Find("Pack/Pieces/#0");
		string printed = Play.Do("hit Pack/Pieces/#0 " + Good);
		Assert.Equal(1, Zone.cointocollect);
		Assert.Equal(1, Play.Player.myxp);
		Assert.Contains("sound collect", printed);
		Assert.False(coin.activeSelf);
		Assert.Equal(Pool, coin.transform.parent);
		Assert.Equal("fxpiece", Host.Find("Fxtemp/#0").name);
		Play.Do("wait 2");
		Assert.Equal(0, Host.Find("Fxtemp").transform.childCount);
	}

	[Fact]
	public void EachKindGivesItsReward()
	{
		Play.Start();
		Play.Do("wait 1");
		Playerdata p = Play.Player;
		for (int i = 16; i < 24; i++) p.nbrcollectobj[i] = i < 20 ? 2 : 3;
		for (int i = 8; i < 16; i++) p.nbrcollectobj[i] = i < 12 ? 1 : 4;
		Play.Do("wait 0.1");
		string[] kinds = { "piece", "piececoin", "piecexp", "piececoin2", "piecexp2", "piececoin3" };
		int[] coins = { 1, 3, 1, 7, 1, 13 }, xp = { 1, 2, 10, 5, 40, 10 };
		for (int k = 0; k < kinds.Length; k++)
		{
			int before = Zone.cointocollect, xpbefore = p.myxp;
			GameObject coin = Host.Find("Pack/Pieces/#0");
			coin.name = kinds[k];
			Assert.Contains("sound collect", Play.Do("hit Pack/Pieces/#0 " + Good));
			Assert.Equal(coins[k], Zone.cointocollect - before);
			Assert.Equal(xp[k], p.myxp - xpbefore);
			Assert.Equal("piece", coin.name);
			Assert.Equal(Pool, coin.transform.parent);
		}
		string[] tickets = { "Ticket50", "Ticket100", "Ticket250" };
		int[] dollars = { 50, 105, 290 }, ticketxp = { 5, 10, 20 };
		for (int k = 0; k < 3; k++)
		{
			int before = p.mydollar, xpbefore = p.myxp;
			Assert.Contains("sound ticket", Play.Do("hit Pack/Tickets/#0 " + Good));
			Assert.Equal(dollars[k], p.mydollar - before);
			Assert.Equal(ticketxp[k], p.myxp - xpbefore);
		}
		Play.Get<Dropzone>("System/Dropzone").createticket = true;
		Play.Do("wait 0.1");
		GameObject prize = Host.Find("Pack/Objets/#0");
		int index = prize.GetComponent<indexobjet>().index, count = p.nbrcollectobj[index];
		Assert.Contains("sound prize", Play.Do("hit Pack/Objets/#0 " + Good));
		Assert.Equal(count + 1, p.nbrcollectobj[index]);
		Assert.True(prize == null);
		Assert.True(Play.Get<Newprizeeffect>("UI Root/prizebanner").isplaying);
	}

	[Fact]
	public void AQuickChainTurnsAPlainPieceIntoABonusPiece()
	{
		Play.Start();
		Play.Do("wait 1");
		for (int i = 0; i < 3; i++) Play.Do("hit Pack/Pieces/#0 " + Good, "wait 0.3");
		Assert.Equal(3, Play.Get<receptiongood>(Good).combo);
		Assert.NotEqual(Color.white, Play.Get<UILabel>("UI Root/combo/m").gradientTop);
		Assert.Equal(Color.white, Play.Get<UILabel>("UI Root/combo/b").gradientTop);
		Play.Do("wait 4.5");
		Assert.Equal(-1, Play.Get<receptiongood>(Good).combo);
		Assert.Equal(Color.white, Play.Get<UILabel>("UI Root/combo/c").gradientTop);
		Transform bonus = null;
		foreach (Transform t in Host.Find("Pack/Pieces").GetComponentsInChildren<Transform>()) if (t.name == "piececoin2") bonus = t;
		Assert.NotNull(bonus);
		Assert.True(bonus.position.x >= -1.78f && bonus.position.x <= -0.23f && bonus.position.z <= 0.8f);
		Assert.Equal("bonuscoin2 0", bonus.GetComponent<MeshRenderer>().sharedMaterials[0].name);
		Assert.DoesNotContain("exception", Play.Output);
	}

	[Fact]
	public void ParticlesReturnToThePoolAndAComboWithNoPlainPieceInTheZoneDoesNothing()
	{
		Play.Start();
		Play.Do("wait 1");
		for (int i = 0; i < 3; i++) Play.Do("hit Pack/Pieces/#0 " + Good, "hit Pack/Pieces/#0 " + Good, "wait 1.1");
		Play.Do("wait 4");
		Assert.Equal(3, Particles());
		foreach (Transform t in Host.Find("Pack/Pieces").GetComponentsInChildren<Transform>()) if (t.name == "piece") t.name = "piecexp";
		Play.Do("hit Pack/Pieces/#0 " + Good, "hit Pack/Pieces/#0 " + Good, "wait 2");
		Assert.Equal(3, Particles());
		Assert.DoesNotContain("exception", Play.Output);
	}

	static int Particles()
	{
		int n = 0;
		for (int i = 0; i < Pool.childCount; i++) if (Pool.GetChild(i).name == "Particule") n++;
		return n;
	}

	[Fact]
	public void TheBadReceptionAndFallsReturnOrDestroy()
	{
		Play.Start();
		Play.Do("wait 1");
		GameObject coin = Host.Find("Pack/Pieces/#0"), ticket = Host.Find("Pack/Tickets/#0");
		coin.name = "piececoin3";
		Play.Do("hit Pack/Pieces/#0 " + Bad, "hit Pack/Tickets/#0 " + Bad);
		Assert.Equal("piece", coin.name);
		Assert.Equal(Pool, coin.transform.parent);
		Assert.Equal(Pool, ticket.transform.parent);
		Assert.Equal(0, Zone.cointocollect);
		Dropzone zone = Play.Get<Dropzone>("System/Dropzone");
		zone.createticket = true;
		Play.Do("wait 0.1");
		GameObject prize = Host.Find("Pack/Objets/#0");
		Play.Do("hit Pack/Objets/#0 " + Bad);
		Assert.True(prize == null);

		coin = Host.Find("Pack/Pieces/#0");
		ticket = Host.Find("Pack/Tickets/#0");
		zone.createticket = true;
		Play.Do("wait 0.1", "move Pack/Pieces/#0 0 -4.5 0", "move Pack/Tickets/#0 0 -5 0", "move Pack/Objets/#0 0 -4 0", "wait 0.1");
		Assert.Equal(Pool, coin.transform.parent);
		Assert.Equal(Pool, ticket.transform.parent);
		Assert.Equal(0, Host.Find("Pack/Objets").transform.childCount);
	}
}
