// The start's scene: builds the objects that the scripts of src/ look up, with their inspector
// values, as the engine and its editor would load them. No scene or prefab files: art is blank
// placeholders (named materials, empty sprites).
using System;
using UnityEngine;

/// <summary>
/// Builds in code the objects the game's scripts find, in this order: prefabs, System, the board,
/// the theme decor, the camera rig, the interface and the preview, filling each script's fields as
/// the inspector would.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Index i names deco prefab i, so decors[3] is decoDJ and decors[5] decoSpace, the two that
	/// Build fills in.
	/// </summary>
	static readonly string[] themes = { "Boat", "Street", "Cook", "DJ", "Garden", "Space" };
	/// <summary>
	/// fxnames and fxtexts run in parallel: the prefab fxnames[i] shows fxtexts[i], and both hold
	/// the nine entries that the loop in Build reads.
	/// </summary>
	static readonly string[] fxnames = { "fxpiece", "fxticket50", "fxticket100", "fxticket250", "fxpiececoin", "fxpiecexp", "fxpiececoin2", "fxpiecexp2", "fxpiececoin3" };
	static readonly string[] fxtexts = { "+1", "+50$", "+100$", "+250$", "+3", "+10xp", "+5", "+40xp", "+10" };
	/// <summary>
	/// One AudioSource is made per name under SoundSystem, and this order is each source's index in
	/// sound.audiosources.
	/// </summary>
	static readonly string[] sounds = { "drop1", "drop2", "drop3", "drop4", "collect1", "collect2", "collect3", "zone", "levelup", "ticket", "prize", "select" };

	/// <summary>
	/// The position is local to the parent, which for a root is world position.
	/// </summary>
	static GameObject Make(string name, GameObject parent, float x = 0, float y = 0, float z = 0)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// Names are the prefix, a space and an index: Mats("coin", 3) gives "coin 0", "coin 1" and
	/// "coin 2".
	/// </summary>
	static Material[] Mats(string prefix, int count)
	{
		Material[] m = new Material[count];
		for (int i = 0; i < count; i++) m[i] = new Material(prefix + " " + i);
		return m;
	}

	static MeshRenderer Renderer(GameObject g, Material[] mats)
	{
		MeshRenderer r = g.AddComponent<MeshRenderer>();
		r.sharedMaterials = mats;
		return r;
	}

	/// <summary>
	/// content becomes a label's text or a sprite's name; other widget types ignore it.
	/// </summary>
	static T Widget<T>(GameObject parent, string name, string content = "") where T : UIWidget
	{
		T w = Make(name, parent).AddComponent<T>();
		if (w is UILabel) (w as UILabel).text = content;
		if (w is UISprite) (w as UISprite).spriteName = content;
		return w;
	}

	// A clickable button: a sprite, its ceb and its collider.
	static ceb Button(GameObject parent, string name)
	{
		// The button's sprite name is its object name.
		GameObject g = Widget<UISprite>(parent, name, name).gameObject;
		g.AddComponent<BoxCollider>();
		return g.AddComponent<ceb>();
	}

	static T Tween<T>(GameObject g, float duration) where T : UITweener
	{
		T t = g.AddComponent<T>();
		t.duration = duration;
		// Tweens are added disabled, so one only plays when a script starts it.
		t.enabled = false;
		return t;
	}

	static UIPanel Panel(GameObject g)
	{
		UIPanel p = g.AddComponent<UIPanel>();
		// Panels also start disabled.
		p.enabled = false;
		return p;
	}

	public static void Build()
	{
		// Prefabs: objects the scene does not hold until the game instantiates them.
		Material[] coinmats = Mats("coin", 3);
		// Five material sets in one order (coin, xp, coin2, xp2, coin3), handed in that same order
		// to piecemeshrenderer and to Comboactions.
		Material[][] bonus = { Mats("bonuscoin", 3), Mats("bonusxp", 3), Mats("bonuscoin2", 3), Mats("bonusxp2", 3), Mats("bonuscoin3", 3) };

		GameObject[] fx = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			fx[i] = PlayerLoop.Prefab(fxnames[i]);
			fx[i].AddComponent<UILabel>().text = fxtexts[i];
			// Each text effect gets three tweens: position over 1 second, alpha down to 0 over 1
			// second, and scale down to zero over 0.3 seconds.
			Tween<TweenPosition>(fx[i], 1);
			TweenAlpha ta = Tween<TweenAlpha>(fx[i], 1);
			ta.to = 0;
			TweenScale ts = Tween<TweenScale>(fx[i], 0.3f);
			ts.to = Vector3.zero;
			labelfxcoin l = fx[i].AddComponent<labelfxcoin>();
			l.hauteur = 200;
			l.time = 1;
		}

		GameObject piece = PlayerLoop.Prefab("piece");
		Renderer(piece, coinmats);
		piece.AddComponent<Securepiece>();
		piecemeshrenderer pmr = piece.AddComponent<piecemeshrenderer>();
		pmr.bonuscoin = bonus[0];
		pmr.bonusxp = bonus[1];
		pmr.bonuscoin2 = bonus[2];
		pmr.bonusxp2 = bonus[3];
		pmr.bonuscoin3 = bonus[4];

		GameObject[] tickets = new GameObject[3];
		string[] ticketnames = { "Ticket50", "Ticket100", "Ticket250" };
		for (int i = 0; i < 3; i++)
		{
			tickets[i] = PlayerLoop.Prefab(ticketnames[i]);
			// Each ticket prefab gets one material named after the ticket.
			Renderer(tickets[i], Mats(ticketnames[i], 1));
			tickets[i].AddComponent<Securepiece>();
		}

		GameObject particule = PlayerLoop.Prefab("Particule");
		Tween<TweenPosition>(particule, 2);

		GameObject[] prizes = new GameObject[24];
		// Prize i carries index i, and the 24 prizes match the 24 frames and sell buttons that
		// BuildUI makes for page P2.
		for (int i = 0; i < 24; i++)
		{
			prizes[i] = PlayerLoop.Prefab("prize" + i);
			prizes[i].tag = "Objetcollection";
			Renderer(prizes[i], Mats("prize" + i, 1));
			prizes[i].AddComponent<indexobjet>().index = i;
			prizes[i].AddComponent<secureitemcollect>();
		}

		GameObject[] decors = new GameObject[6];
		for (int i = 0; i < 6; i++) decors[i] = PlayerLoop.Prefab("deco" + themes[i]);
		BuildDJ(decors[3]);
		BuildSpace(decors[5]);

		// System first: its scripts start before the others.
		GameObject system = Make("System", null);
		Playerdata playdata = system.AddComponent<Playerdata>();
		// One flag for each offered skin, 0 to 24.
		playdata.boolscollectskin = new bool[25];
		savegame save = system.AddComponent<savegame>();
		// savegame starts disabled, though Build still fills its fields below.
		save.enabled = false;
		coindatabase database = system.AddComponent<coindatabase>();
		database.piece = piece;
		database.collectobj = prizes;
		database.collectskin = new GameObject[0];
		ObjectPool pool = system.AddComponent<ObjectPool>();
		// Parallel to amountToBuffer, fourteen entries each: three of each text effect, 40 coins,
		// five of each ticket and two particles.
		pool.objectPrefabs = new GameObject[] { fx[0], fx[1], fx[2], fx[3], fx[4], fx[5], fx[6], fx[7], fx[8], piece, tickets[0], tickets[1], tickets[2], particule };
		pool.amountToBuffer = new int[] { 3, 3, 3, 3, 3, 3, 3, 3, 3, 40, 5, 5, 5, 2 };
		system.AddComponent<cursor>();

		// The drop strip lies over the combo zone (x -1.78..-0.23, z up to 0.8): with no physics to
		// push them forward, dropped coins stay where they land.
		GameObject dropgo = Make("Dropzone", system, -1, 1, 0.6f);
		// Scaling a unit box by 1.5 and 0.4 around (-1, 0.6) gives x -1.75..-0.25 and z 0.4..0.8,
		// inside the combo zone; System sits at the origin, so these local values are world
		// values.
		dropgo.transform.localScale = new Vector3(1.5f, 0.1f, 0.4f);
		dropgo.AddComponent<BoxCollider>();
		Dropzone dropzone = dropgo.AddComponent<Dropzone>();
		dropzone.hauteurlache = 1;
		dropzone.piecemat = coinmats;

		Make("guideprice", system, -1, 0.7f, 0.2f).transform.localScale = new Vector3(1.4f, 0.1f, 1);

		GameObject soundgo = Make("SoundSystem", system);
		sound soundsystem = soundgo.AddComponent<sound>();
		soundsystem.audiosources = new AudioSource[sounds.Length];
		// Each sound gets its own child object holding one AudioSource.
		for (int i = 0; i < sounds.Length; i++) soundsystem.audiosources[i] = Make(sounds[i], soundgo).AddComponent<AudioSource>();

		GameObject receptions = Make("Receptions", system);
		// Goodrec sits at world (-1, -0.5, -2), below the board's surface.
		GameObject goodrec = Make("Goodrec", receptions, -1, -0.5f, -2);
		receptiongood good = goodrec.AddComponent<receptiongood>();
		good.soundsystem = soundsystem;
		good.variablecombo = 1;
		zonetemporair zone = goodrec.AddComponent<zonetemporair>();
		// zonetemporair draws from the same pool that holds the coins and text effects.
		zone.mypool = pool;
		Comboactions combo = goodrec.AddComponent<Comboactions>();
		// Comboactions starts disabled, unlike receptiongood and zonetemporair on the same object.
		combo.enabled = false;
		combo.bonus1mat = bonus[0];
		combo.bonus2mat = bonus[1];
		combo.bonus3mat = bonus[2];
		combo.bonus4mat = bonus[3];
		combo.bonus5mat = bonus[4];
		// pointdepose and racinepiece are children of Goodrec, so their positions are relative to
		// it.
		Make("pointdepose", goodrec, 0, -0.5f, -0.6f);
		Make("racinepiece", goodrec);
		Make("Badrec", receptions, -1, -2, 0).AddComponent<receptionbad>();

		// The board: the start pack's pieces and tickets lie inside x -1.78..-0.23, z up to 0.8.
		GameObject pack = Make("Pack", null);
		Make("Pieces", pack);
		Make("Tickets", pack);
		Make("Objets", pack);
		save.piece = piece;
		save.positionpiecesdepart = new Vector3[20];
		// A 5 by 4 grid: x = -1.7 + 0.35 times the column gives -1.7 to -0.3, and z = -0.7 + 0.5
		// times the row gives -0.7 to 0.8; coin 7 lies at (-1, 0.1, -0.2).
		for (int i = 0; i < 20; i++) save.positionpiecesdepart[i] = new Vector3(-1.7f + 0.35f * (i % 5), 0.1f, -0.7f + 0.5f * (i / 5));
		// The three start tickets' position, rotation and type arrays line up by index.
		save.positiondeparttickets = new Vector3[] { new Vector3(-1.4f, 0.1f, 0.5f), new Vector3(-1, 0.1f, 0), new Vector3(-0.6f, 0.1f, -0.5f) };
		save.rotationdeparttickets = new Quaternion[] { Quaternion.identity, Quaternion.identity, Quaternion.identity };
		save.ticketstypedepart = new int[] { 0, 1, 2 };

		GameObject proto = Make("Proto", null);
		string[] parts = { "Bordg", "Bordd", "Poussoir", "Plateau", "Dessous", "Reception", "devant1", "devant2", "devant3" };
		int[] counts = { 2, 2, 4, 3, 2, 1, 1, 1, 1 };
		// Every part sits at local x -1 under Proto, and counts[i] sets how many materials part i
		// gets.
		for (int i = 0; i < parts.Length; i++) Renderer(Make(parts[i], proto, -1), Mats(parts[i], counts[i]));
		// The board's underside catches every board tap that misses the drop zone.
		GameObject dessous = proto.transform.Find("Dessous").gameObject;
		// Dessous moves to world y -0.1, below the coins at y 0.1, and its 20 by 20 collider
		// spreads far past the drop strip.
		dessous.transform.position = new Vector3(-1, -0.1f, 0);
		dessous.transform.localScale = new Vector3(20, 0.1f, 20);
		dessous.AddComponent<BoxCollider>();

		changedeco deco = Make("deco", null).AddComponent<changedeco>();
		deco.dropz = dropzone;
		deco.piece = piece;
		deco.prefabdeco = decors;
		// Each theme gets seventeen materials.
		deco.Mat_boat = Mats("Boat", 17);
		deco.Mat_Street = Mats("Street", 17);
		deco.Mat_Cook = Mats("Cook", 17);
		deco.Mat_DJ = Mats("DJ", 17);
		deco.Mat_Garden = Mats("Garden", 17);
		deco.Mat_Space = Mats("Space", 17);
		save.deco = deco;

		// Fxtemp lies at x 100, level with the UI Root.
		Make("Fxtemp", null, 100, 0, 0);

		// The camera rig: the camera looks straight down on the board from "haute".
		GameObject rig = Make("CameraRig", null);
		GameObject camgo = Make("Main Camera", rig, -1, 6, 0);
		camgo.transform.rotation = Quaternion.Euler(90, 0, 0);
		camgo.tag = "MainCamera";
		camgo.AddComponent<Camera>();
		camscript cam = camgo.AddComponent<camscript>();
		cam.soundd = soundsystem;
		cam.zonetemp = zone;
		Tween<TweenTransform>(camgo, 1);
		camgo.AddComponent<FPSDisplay>();
		// The frame-rate script is given a target of 30.
		camgo.AddComponent<fps30fps>().targetfps = 30;
		camgo.AddComponent<systemtime>();
		GameObject positioncam = Make("positioncam", rig);
		Make("haute", positioncam, -1, 6, 0).transform.rotation = Quaternion.Euler(90, 0, 0);
		// "basse" is a lower, farther-back view tilted 30 degrees, while the camera starts at the
		// same position and angle as "haute".
		Make("basse", positioncam, -1, 1.5f, -4.5f).transform.rotation = Quaternion.Euler(30, 0, 0);

		// BuildUI runs after the system objects exist, since it wires their components into the
		// interface.
		BuildUI(playdata, save, soundsystem, dropzone, good, deco);

		// A small inside-out preview: a second camera follows two board points.
		GameObject preview = Make("Preview", null);
		UIViewport viewport = Make("Viewport camera", preview).AddComponent<UIViewport>();
		viewport.gameObject.AddComponent<Camera>();
		// The preview corners span x -1.5..-0.5 and z -1..1 around the board centre at x -1.
		viewport.topLeft = Make("topLeft", preview, -1.5f, 0, 1).transform;
		viewport.bottomRight = Make("bottomRight", preview, -0.5f, 0, -1).transform;
		GameObject inside = Make("inside", preview, -1, 0, 0);
		Mesh quad = new Mesh();
		quad.name = "quad";
		// A unit quad on the xz plane from (0, 0, 0) to (1, 0, 1), two triangles sharing vertices
		// 1 and 2 with normals up; inside sits at x -1, so it covers x -1..0 and z 0..1.
		quad.vertices = new Vector3[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 0, 1), new Vector3(1, 0, 1) };
		quad.normals = new Vector3[] { Vector3.up, Vector3.up, Vector3.up, Vector3.up };
		quad.SetTriangles(new int[] { 0, 2, 1, 1, 2, 3 }, 0);
		inside.AddComponent<MeshFilter>().sharedMesh = quad;
		inside.AddComponent<MeshCollider>();
		inside.AddComponent<ReverseNormals>();
	}

	static void BuildDJ(GameObject dj)
	{
		// discolight sits at local (-1, 2, 2) in the DJ prefab, and its point and light children
		// are placed relative to it.
		GameObject disco = Make("discolight", dj, -1, 2, 2);
		discolight light = disco.AddComponent<discolight>();
		light.colors = new Color[] { Color.red, Color.green, Color.blue, Color.magenta };
		GameObject point1 = Make("point1", disco, -1, 0, 0);
		GameObject point2 = Make("point2", disco, 1, 0, 0);
		GameObject lightgo = Make("light", disco, -1, 0, 0);
		lightgo.AddComponent<UIWidget>();
		TweenTransform tr = lightgo.AddComponent<TweenTransform>();
		tr.duration = 2;
		// The light travels from point1 to point2 over 2 seconds, starting on point1's spot, and
		// calls Changecolor when it arrives.
		tr.from = point1.transform;
		tr.to = point2.transform;
		tr.onFinished = light.Changecolor;
		Tween<TweenColor>(lightgo, 1);

		Renderer(Make("Tableplatine", dj, -1, 0.5f, 2.5f), Mats("platine", 1)).gameObject.AddComponent<movetextureplateau>();
		Make("vinyl", dj, -1.5f, 0.6f, 2.5f).AddComponent<vinyltourne>();
		avancereau screen = Make("screen", dj, -1, 2, 3).AddComponent<avancereau>();
		// The screen gets a material of its own, not one from a shared set.
		screen.mymat = new Material("screen");
		screen.speed = 0.2f;
		GameObject spot = Make("spot", dj, -0.5f, 2, 3);
		Renderer(spot, Mats("spot", 1));
		spot.AddComponent<Materialmove>();
	}

	static void BuildSpace(GameObject space)
	{
		GameObject terre = Make("terre", space, -1, 3, 3);
		// lune starts one unit from terre along x, both at height 3 and depth 3.
		lunescript lune = Make("lune", space, 0, 3, 3).AddComponent<lunescript>();
		lune.terre = terre.transform;
		lune.speed = 30;
		GameObject lights = Make("lights", space, -1, 1, 2.5f);
		Renderer(lights, Mats("lights", 1));
		boutomsspace blink = lights.AddComponent<boutomsspace>();
		// Index 0 is the off material and index 1 the on one.
		blink.mat = new Material[] { new Material("lights off"), new Material("lights on") };
		blink.lighton = true;
		blink.clignote = true;
		Make("satellite", space, -2, 3, 3).AddComponent<rotateme>();
		Make("station", space, 0, 2, 4).AddComponent<rotatemyself>().speed = 20;
		Make("coinpng", space, -1, 2, 4).AddComponent<turnpiecepng>().speed = 2;
	}

	static void BuildUI(Playerdata playdata, savegame save, sound soundsystem, Dropzone dropzone, receptiongood good, changedeco deco)
	{
		// The interface lies away from the board, so that a board tap never crosses a button.
		GameObject root = Make("UI Root", null, 100, 0, 0);

		GameObject ingame = Make("Ingamepan", root);
		Ingamepan ingamepan = ingame.AddComponent<Ingamepan>();
		ingamepan.playdata = playdata;
		ingamepan.soundd = soundsystem;
		GameObject menu = Button(ingame, "Menu").gameObject;
		TweenRotation swing = Tween<TweenRotation>(menu, 1);
		// The menu swing turns from -10 to 10 degrees about z over 1 second.
		swing.from = new Vector3(0, 0, -10);
		swing.to = new Vector3(0, 0, 10);
		menu.AddComponent<mytweenrotation>();
		GameObject gobas = Button(ingame, "gobas").gameObject;
		Widget<UILabel>(gobas, "Label");
		UISprite hint = Widget<UISprite>(gobas, "alpha", "hint");
		// The hint starts fully transparent.
		hint.alpha = 0;
		Tween<TweenAlpha>(hint.gameObject, 0.5f);
		gobas.AddComponent<animalphagobas>();

		GameObject big = Make("Bigpanel", root);
		Panel(big);
		// Bigpanel's collidui is marked as the big panel and turns its collider off.
		collidui bigcollid = big.AddComponent<collidui>();
		bigcollid.isbigpanel = true;
		bigcollid.disablecollider = true;
		big.AddComponent<bigpanel>().soundd = soundsystem;
		Widget<UISprite>(big, "derriere", "derriere");
		// B1 to B4 get butscal indexes 0 to 3 out of four windows, in the same order as pages P1
		// to P4.
		for (int i = 1; i <= 4; i++)
		{
			GameObject b = Button(big, "B" + i).gameObject;
			b.AddComponent<UIButton>();
			Tween<TweenRotation>(b, 1).to = new Vector3(0, 0, 360);
			butscal scal = b.AddComponent<butscal>();
			scal.nbrfenetres = 4;
			scal.monindex = i - 1;
			scal.decalagefenetres = 10;
		}
		Button(big, "B5");
		GameObject[] pages = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			pages[i] = Make("P" + (i + 1), big);
			Panel(pages[i]);
			// Page i's sprite gets the bottom anchor -300 - 50i: -300, -350, -400 and -450.
			Widget<UISprite>(pages[i], "Sprite", "page").bottomAnchor.Set(0, -300 - 50 * i);
		}
		UISprite back = Widget<UISprite>(big, "back", "back");
		back.width = 800;
		back.bottomAnchor.Set(0, -300);
		back.gameObject.AddComponent<Lerpmove>().speed = 4;

		GameObject conpanel = Make("conpanel", root);
		Panel(conpanel);
		conpanel.AddComponent<collidui>().disablecollider = true;
		GameObject skinconfirm = Make("achatskinconfirm", conpanel);
		GameObject sellconfirm = Make("confirmationpanel", conpanel);
		foreach (GameObject window in new GameObject[] { skinconfirm, sellconfirm })
		{
			Button(window, "yes");
			Button(window, "no");
			Widget<UILabel>(window, "label");
		}

		GameObject infogo = Make("info", root);
		infogo.AddComponent<UILabel>();
		TypewriterEffect typewriter = infogo.AddComponent<TypewriterEffect>();
		typewriter.enabled = false;
		infolabel info = infogo.AddComponent<infolabel>();
		typewriter.onFinished = info.Effettermine;

		// P1: the skin shop. Skins 0..24, five themes of five; 25..30 are never offered, 31 is empty.
		P1Calculs shop = pages[0].AddComponent<P1Calculs>();
		shop.info = info;
		shop.save = save;
		shop.playdata = playdata;
		// 31 is the "null" entry of spritereference, so each of the three shop slots starts empty.
		shop.choice1 = shop.choice2 = shop.choice3 = 31;
		shop.spritereference = new string[32];
		// Skin i maps to theme i/5+1 and number i%5+1: skin 7 gives "2skin3" and skin 24 gives
		// "5skin5".
		for (int i = 0; i < 32; i++) shop.spritereference[i] = i < 25 ? (i / 5 + 1) + "skin" + (i % 5 + 1) : "null";
		for (int i = 1; i <= 3; i++)
		{
			GameObject slot = Make(i.ToString(), pages[0]);
			Button(slot, "refresh");
			Button(slot, "buy");
			Widget<UILabel>(Widget<UISprite>(slot, "petit sprite").gameObject, "Sea");
		}
		save.p1calc = shop;
		achatskinconfirm buywindow = skinconfirm.AddComponent<achatskinconfirm>();
		buywindow.playdat = playdata;
		buywindow.collidgeneralpanel = bigcollid;
		buywindow.p1calc = shop;
		// The shop and its confirm window each hold a reference to the other.
		shop.confirmwindow = buywindow;

		// P2: the prize collection.
		calculateallbonus bonuses = pages[1].AddComponent<calculateallbonus>();
		bonuses.playdata = playdata;
		for (int i = 1; i <= 6; i++) Widget<UILabel>(Make("ligne" + i, pages[1]), "Bonus");
		GameObject scroll = Make("Scroll", pages[1]);
		Panel(scroll);
		sellbonus sell = pages[1].AddComponent<sellbonus>();
		sell.playdata = playdata;
		sell.listeceb = new ceb[24];
		// Frame i gets a count label with index i and a sell button stored at listeceb[i].
		for (int i = 0; i < 24; i++)
		{
			GameObject cadre = Widget<UISprite>(scroll, "cadre" + i, "prize" + i).gameObject;
			indexobjcadre count = Widget<UILabel>(cadre, "count").gameObject.AddComponent<indexobjcadre>();
			count.index = i;
			count.playerdata = playdata;
			sell.listeceb[i] = Button(cadre, "sell");
		}
		confirmationpanel sellwindow = sellconfirm.AddComponent<confirmationpanel>();
		sellwindow.playdat = playdata;
		sellwindow.collidgeneralpanel = bigcollid;
		sell.confpanel = sellwindow;
		pages[1].AddComponent<activatescrollview>();

		// P3: the themes; group i holds skins 5i..5i+4 and switches to theme monindex.
		string[] groups = { "Boat", "Kitchen", "DJ", "Nature", "Space" };
		// Maps each group to a themes index: Boat to 0, Kitchen to 2 (Cook), DJ to 3, Nature to 4
		// (Garden) and Space to 5; index 1, Street, gets its own group below.
		int[] themeindex = { 0, 2, 3, 4, 5 };
		for (int g = 0; g < 5; g++)
		{
			GameObject group = Make(groups[g], pages[2]);
			for (int i = 1; i <= 5; i++)
			{
				GameObject element = Make(i.ToString(), group);
				Widget<UISprite>(element, "confcanc", "cancel");
				Widget<UISprite>(element, "B", groups[g] + i);
			}
			Button(group, "select");
			indexationskin index = group.AddComponent<indexationskin>();
			index.changedec = deco;
			index.info = info;
			index.playdata = playdata;
			// Group g covers skins 5g to 5g+4, so DJ (g = 2) holds skins 10 to 14.
			index.startindex = 5 * g;
			index.monindex = themeindex[g];
		}
		// Street gets a select button but no indexationskin.
		GameObject street = Make("Street", pages[2]);
		Button(street, "select");
		street.AddComponent<streetskinselect>();

		// P4: the gold shop and the mute switch.
		pages[3].AddComponent<panel4script>().playdata = playdata;
		Button(pages[3], "buy50");
		Button(pages[3], "buy100");
		Button(pages[3], "buy300");
		GameObject mute = Make("mute", pages[3]);
		Button(mute, "mutesound");
		Widget<UISprite>(mute, "muteactifsprite", "muted");
		pages[3].AddComponent<noshop>().soundsystem = soundsystem;

		GameObject xpbar = Make("xpbar", root);
		xpbar.AddComponent<UISlider>();
		Widget<UILabel>(xpbar, "label");
		xpbar.AddComponent<Xpbar>();

		Make("level", root).AddComponent<UILabel>().gameObject.AddComponent<Labellevel>();

		GameObject timer = Make("timer", root);
		Widget<UILabel>(timer, "minmax");
		Widget<UILabel>(timer, "time");
		Widget<UILabel>(timer, "gold");
		timer.AddComponent<timercoin>().playdata = playdata;

		GameObject leds = Make("leds", root);
		for (int i = 1; i <= 4; i++) Widget<UISprite>(leds, i.ToString(), "led");
		leds.AddComponent<cooldownleds>().drope = dropzone;

		GameObject combo = Make("combo", root);
		string[] letters = { "c", "o", "m", "b", "o2" };
		// Each letter's label shows its first character in upper case, so "o2" shows "O", and each
		// grows to 1.5 on a 0.3 second tween.
		foreach (string letter in letters) Tween<TweenScale>(Widget<UILabel>(combo, letter, letter.Substring(0, 1).ToUpper()).gameObject, 0.3f).to = new Vector3(1.5f, 1.5f, 1);
		combo.AddComponent<combolabels>();

		// The banner starts 400 units up, and its tween brings it down to 0 in 0.5 seconds once
		// played.
		GameObject levelup = Make("levelup", root, 0, 400, 0);
		TweenPosition slide = Tween<TweenPosition>(levelup, 0.5f);
		slide.from = new Vector3(0, 400, 0);
		slide.to = Vector3.zero;
		Tween<TweenRotation>(Widget<UILabel>(levelup, "Label", "LEVEL UP").gameObject, 0.5f).to = new Vector3(0, 0, 360);
		Tween<TweenRotation>(Widget<UISprite>(levelup, "Sprite", "star").gameObject, 2).to = new Vector3(0, 0, 360);
		Tween<TweenScale>(Widget<UILabel>(levelup, "maxcoin", "+1 max").gameObject, 0.5f).to = new Vector3(1.5f, 1.5f, 1);
		// Playerdata gets the level-up effect.
		playdata.levelup = levelup.AddComponent<levelupplay>();

		// This banner rises from -400 to -200 when played.
		GameObject prizebanner = Make("prizebanner", root, 0, -400, 0);
		TweenPosition prizeslide = Tween<TweenPosition>(prizebanner, 0.5f);
		prizeslide.from = new Vector3(0, -400, 0);
		prizeslide.to = new Vector3(0, -200, 0);
		Tween<TweenScale>(Widget<UILabel>(prizebanner, "newprize", "New prize!").gameObject, 0.5f).to = new Vector3(1.5f, 1.5f, 1);
		// Goodrec's receptiongood gets the new-prize effect.
		good.prizeeffect = prizebanner.AddComponent<Newprizeeffect>();
	}
}
