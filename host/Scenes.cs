using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The scenes, as data. A row is one object: "Name [options] : Script(field=value;...) ...".
/// A name that starts with * is a prototype (OT.CreateSprite, Resources.Load), ~ a silent clip and
/// # a blank texture, each registered under the rest of the name. Options: tag=, layer=, at=x,y,z,
/// scale=x,y,z, in=Parent, box[=x,y,z] (a solid box collider), trigger (a trigger box), body (a
/// rigidbody). Every object has a renderer; every scene has the GUISkin "Skin".
/// </summary>
public static class Scenes
{
	static readonly string[] Hud = { "~LoopJuego", "HUD : GUIscript(mainSkin=Skin)" };

	public static readonly Dictionary<string, string[]> Table = new Dictionary<string, string[]>
	{
		["J01"] = new[] {
			"View at=0,6,-1000 : OTView",
			"BG : OTSprite BG", "BG2 : OTSprite BG2", "BG3 : OTSprite BG3", "BG4 : OTSprite BG4", "BG5 : OTSprite BG5",
			"PaloIS : OTSprite PaloIS", "PaloDS : OTSprite PaloDS",
			"Score : GUIText",
			"Main : xa(myskin=Skin) ScoringS(scoreValueText=Score)",
			"Player tag=Player scale=1,2,1 trigger box=0.1,0.5,1 : OTAnimatingSprite Player PlayerAnims",
			"Sounds : OTSounds(soundClips=Risa,Balloonpop,Quack,Cannon,RatJump,Star,FireWorks,Dead,Wall,FinalBossAppears,FinalBossDead) SoundS",
			"*Wall layer=8 scale=3,1,1 box : OTAnimatingSprite WallS WallAnims",
			"*Star tag=Pickup trigger : OTAnimatingSprite PickupS StarAnims",
			"*J01/Glow : GlowS", "GlowP in=J01/Glow : ParticleEmitter", "GlowS in=J01/Glow : ParticleEmitter",
			"*CannonRight tag=Enemy box : OTAnimatingSprite CannonRightS CannonRightAnims",
			"*CannonLeft tag=Enemy box : OTAnimatingSprite CannonLeftS CannonLeftAnims",
			"*CannonBallRight tag=Enemy scale=0.5,0.5,1 trigger : OTAnimatingSprite CannonBallRightS",
			"*CannonBallLeft tag=Enemy scale=0.5,0.5,1 trigger : OTAnimatingSprite CannonBallLeftS",
			"*J01/BoomRight : BoomRightS ParticleEmitter", "*J01/BoomLeft : BoomLeftS ParticleEmitter",
			"*BoomSpriteRight : OTSprite", "*BoomSpriteLeft : OTSprite",
			"*RatRight tag=Enemy box : OTAnimatingSprite RatRightS RatRightAnims",
			"*RatLeft tag=Enemy box : OTAnimatingSprite RatLeftS RatLeftAnims",
			"*Rope scale=15,0.2,1 : OTSprite RopeS",
			"*DuckRight tag=Enemy box : OTAnimatingSprite DuckRightS",
			"*DuckLeft tag=Enemy box : OTAnimatingSprite DuckLeftS",
			"*DuckRightDown tag=Enemy box : OTAnimatingSprite DuckRightDownS",
			"*DuckLeftDown tag=Enemy box : OTAnimatingSprite DuckLeftDownS",
			"*FinalBoss tag=FinalBoss scale=2,2,1 box : OTAnimatingSprite FinalBossS FinalBossAnims",
			"*Throw tag=Enemy trigger : OTAnimatingSprite ThrowS ThrowAnims",
			"*J01/Storm : StormS ParticleEmitter",
			"*Princess tag=Princess scale=1,2,1 box : OTAnimatingSprite PrincessS PrincessAnims",
			"*J01/Fireworks : FireWorksS",
			"*DeadFinal : OTAnimatingSprite DeadFinalS",
		},
		["J02"] = new[] {
			"View at=0,0,-1000 : OTView",
			"BG : OTSprite BGJ02",
			"PaloIJ02 tag=WallLeft at=-7,0,0 scale=1,25,1 box : OTSprite PaloIJ02",
			"PaloDJ02 tag=WallRight at=7,0,0 scale=1,25,1 box : OTSprite PaloDJ02",
			"PaloDJ02_2 tag=WallRight at=8,0,0 scale=1,25,1 box : OTSprite PaloDJ02_2",
			"Bottom tag=Bottom at=0,-12.5,0 box : OTSprite", "Bottom1 tag=Bottom at=0,-13,0 box : OTSprite",
			"Top tag=Top at=0,12.5,0 box : OTSprite", "Top1 tag=Top at=0,13,0 box : OTSprite",
			"BlockRope : OTSprite", "BlockRope1 : OTSprite",
			"Badguy tag=Badguy at=0,10.9,0 scale=1.5,1.5,1 box : OTAnimatingSprite Badguy BadguyAnim",
			"Badobject tag=Badobject at=0,10.9,0 trigger : OTAnimatingSprite Badobject BadobjectAnim",
			"Main : mainJ02 Scoring",
			"PlayerJ02 tag=PlayerJ02 at=0,-10.5,0 scale=3,0.5,1 box : OTAnimatingSprite PlayerJ02",
			"Ball tag=Ball at=1,-10,0 scale=0.5,0.5,1 trigger : OTSprite Ball",
			"Balloons : Balloons(balloonPrototype=Balloon;numberBalloons=30;maxStars=12)",
			"*Balloon tag=Balloon scale=1.3,1,1 box : OTSprite Balloon",
			"*Star-proto tag=Star scale=0.6,0.6,1 trigger body : OTSprite",
			"Sounds : OTSounds(soundClips=ballBounds,ballBalloon,popBalloon,ballBadguy)",
		},
		["J03"] = new[] {
			"Score : GUIText",
			"Main : J03MainS J03ScoreS(scoreValueText=Score)",
			"Sounds : J03SoundS",
			"~Starsound", "~Jumpsound", "~CannonSound", "~DeadSound", "~BalloonPop", "~Monkey_Sound", "~Fireworks",
			"Clown tag=Player at=0,1.3,-0.15 scale=1,2,1 box body : J03RunnerS(speed=30;jumpVelocity=30,10,0;stopvelocity=-29,0,0;jumpRightVelocity=30,10,-2.4;jumpLeftVelocity=30,10,2.35;deadvelocity=0,8,0)",
			"Tamer at=-20,2.3,-0.15 : J03TamerS Animation",
			"LaneLeft at=0,0,4.8 : J03LevelLeftS(prefab=Rope;numberOfObjects=20;minGap=1;maxGap=2;minRope=4;maxRope=10;recycleOffset=20;starprob=0.8;cannonprob=0.97;balloonprob=0.8;ropeprop=0.9;gapprop=0.5;barrierprob=0.97)",
			"LaneCenter at=0,0,-0.15 : J03LevelCenterS(prefab=Rope;numberOfObjects=20;minGap=1;maxGap=2;minRope=4;maxRope=10;recycleOffset=20;starprob=0.8;cannonprob=0.97;balloonprob=0.8;ropeprop=0.9;gapprop=0.5)",
			"LaneRight at=0,0,-5.1 : J03LevelRightS(prefab=Rope;numberOfObjects=20;minGap=1;maxGap=2;minRope=4;maxRope=10;recycleOffset=20;starprob=0.8;cannonprob=0.97;balloonprob=0.8;ropeprop=0.9;gapprop=0.5;barrierprob=0.97)",
			"Wall at=0,5,10 : J03Wall(prefab=Brick;numberOfObjects=10;recycleOffset=30;text1=Brick1;text2=Brick2)",
			"People at=0,0,-9 : J03PeopleRight(prefab=Person;numberOfObjects=10;recycleOffset=30)",
			"*Rope layer=9 scale=5,0.5,1 box=1.4,1,1 : ",
			"*Brick scale=30,10,1 : ", "#Brick1", "#Brick2",
			"*Person scale=4,2,1 : ",
			"*Platform : J03PlatformS",
			"*Star tag=Star trigger : J03StarS(PickupValue=10;rotationVelocity=0,90,0)",
			"*Glow : J03GlowS", "GlowP in=Glow : ParticleEmitter", "GlowS in=Glow : ParticleEmitter",
			"*Balloon tag=Balloon trigger : J03EBalloon",
			"*canonLow tag=Obstacle trigger : ",
			"*Barrier tag=Obstacle scale=7,10,0.5 trigger : ",
			"*Monkey : J03MonkeyS Animation",
			"*Label : GUIText",
			"*end scale=1,10,10 : ",
		},
		["Creditos"] = new[] { "#MenuCreditos/Fondo", "~LoopMenu", "Credits : Creditos_GUI(mainSkin=Skin)" },
		["Puntuacion2"] = new[] { "#MenuPuntuacion/Fondo", "Score : Puntuacion2(mainSkin=Skin)" },
	};

	/// <summary>Empties the running scene and builds the named one, then wakes its objects.</summary>
	public static void Load(string scene)
	{
		Engine.Clear();
		UnityEngine.Random.seed = 0;
		Engine.building = true;
		Engine.Register("Skin", new GUISkin { name = "Skin" });
		var built = new Dictionary<string, GameObject>();
		var inScene = new List<GameObject>();
		var fields = new List<Action>();
		var rows = new List<string>(Table[scene]);
		if (scene.StartsWith("J0")) rows.AddRange(Hud);
		foreach (string row in rows)
		{
			string[] halves = row.Split(':');
			string[] options = halves[0].Trim().Split(' ');
			string name = options[0].TrimStart('*', '~', '#');
			if (options[0][0] == '~') { Engine.Register(name, new AudioClip { name = name }); continue; }
			if (options[0][0] == '#') { Engine.Register(name, new Texture2D { name = name }); continue; }
			var go = new GameObject(name);
			go.AddComponent<Renderer>();
			built[name] = go;
			if (options[0][0] == '*') Engine.Register(name, go);
			foreach (string option in options)
			{
				string[] kv = option.Split('=');
				switch (kv[0])
				{
					case "tag": go.tag = kv[1]; break;
					case "layer": go.layer = int.Parse(kv[1]); break;
					case "at": go.transform.position = (Vector3)Value(typeof(Vector3), kv[1], built); break;
					case "scale": go.transform.localScale = (Vector3)Value(typeof(Vector3), kv[1], built); break;
					case "in": go.transform.parent = built[kv[1]].transform; break;
					case "body": go.AddComponent<Rigidbody>(); break;
					case "box":
					case "trigger":
						BoxCollider box = go.GetComponent<BoxCollider>() ?? go.AddComponent<BoxCollider>();
						box.isTrigger |= kv[0] == "trigger";
						if (kv.Length > 1) box.size = (Vector3)Value(typeof(Vector3), kv[1], built);
						break;
				}
			}
			if (options[0][0] != '*' && go.transform.parent == null) inScene.Add(go);
			foreach (string script in halves[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] parts = script.TrimEnd(')').Split('(');
				Component c = go.AddComponent(parts[0]);
				if (parts.Length > 1)
					foreach (string assignment in parts[1].Split(';'))
					{
						string[] kv = assignment.Split('=');
						FieldInfo f = c.GetType().GetField(kv[0]);
						fields.Add(() => f.SetValue(c, Value(f.FieldType, kv[1], built)));
					}
			}
		}
		foreach (Action set in fields) set();
		Engine.building = false;
		foreach (GameObject go in inScene) go.Activate();
	}

	/// <summary>A field's value from its text: a number, a vector, clip names or a registered name.</summary>
	static object Value(Type type, string text, Dictionary<string, GameObject> built)
	{
		string[] parts = text.Split(',');
		Func<int, float> n = i => float.Parse(parts[i], CultureInfo.InvariantCulture);
		if (type == typeof(int)) return int.Parse(text);
		if (type == typeof(float)) return n(0);
		if (type == typeof(Vector3)) return new Vector3(n(0), n(1), n(2));
		if (type == typeof(OTSoundClip[]))
			return Array.ConvertAll(parts, clip => new OTSoundClip { name = clip, clip = new AudioClip { name = clip } });
		GameObject go;
		if (!built.TryGetValue(text, out go)) return Resources.Load(text);
		return type == typeof(GameObject) ? (object)go : go.GetComponent(type);
	}
}
