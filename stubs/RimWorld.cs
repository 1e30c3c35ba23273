// A plain stand-in for the game RimWorld.
using System.Collections.Generic;
using RimWorld;
using Verse;
namespace UnityEngine
{
	public class Object { }
}
namespace Verse
{
	public class Def { }
	public class ThingDef : Def
	{
		public Dictionary<Def, float> statBases = new();
	}
	public class DamageDef : Def
	{
		public HediffDef hediff;
	}
	public class HediffDef : Def { }
	public class RulePackDef : Def { }
	public struct FloatRange(float min, float max)
	{
		public float RandomInRange => min + (max - min) * Rand.Value;
	}
	public static class Rand
	{
		static System.Random random = new();
		public static float Value => (float)random.NextDouble();
		public static bool Chance(float chance) => Value < chance;
	}
	public struct IntVec3 { }
	public class Map : List<Thing> { }
	public class TargetInfo(IntVec3 cell, Map map) { }
	public class Thing
	{
		public ThingDef def;
		public IntVec3 Position;
		public Map Map;
		public Faction Faction;
		public virtual void SpawnSetup(Map map, bool respawningAfterLoad)
		{
			Map = map;
			map.Add(this);
		}
	}
	public class RaceProperties
	{
		public Def FleshType;
	}
	public class Pawn : Thing
	{
		public bool Downed;
		public RaceProperties RaceProps = new();
		public Pawn_HealthTracker health = new();
		public DamageWorker.DamageResult TakeDamage(DamageInfo dinfo)
		{
			// Unlike the game, which runs a damage worker with armor and body parts, this adds one
			// hediff whose severity is the raw damage amount.
			health.AddHediff(new() { def = dinfo.Def.hediff, Severity = dinfo.Amount });
			return default;
		}
	}
	public class Pawn_HealthTracker
	{
		public HediffSet hediffSet = new();
		public void AddHediff(Hediff hediff) => hediffSet.Add(hediff);
	}
	public class HediffSet : List<Hediff>
	{
		public bool HasHediff(HediffDef def) => Exists(h => h.def == def);
		public Hediff GetFirstHediffOfDef(HediffDef def) => Find(h => h.def == def);
		/// <summary>
		/// Always null here, whereas the game returns a random body part the pawn still has.
		/// </summary>
		public BodyPartRecord GetRandomNotMissingPart(DamageDef damDef, BodyPartHeight height) => null;
	}
	public class Hediff
	{
		public HediffDef def;
		public float Severity;
	}
	public static class HediffMaker
	{
		public static Hediff MakeHediff(HediffDef def, Pawn pawn) => new() { def = def };
	}
	public class BodyPartRecord { }
	public enum BodyPartHeight { Bottom }
	public class DamageInfo(DamageDef def, float amount, float armorPenetration, float angle, Thing instigator, BodyPartRecord hitPart)
	{
		public DamageDef Def = def;
		public float Amount = amount;
	}
	public class DamageWorker
	{
		public struct DamageResult
		{
			public void AssociateWithLog(BattleLogEntry_DamageTaken log) { }
		}
	}
	public class BattleLogEntry_DamageTaken(Pawn recipient, RulePackDef rulePack) { }
	public static class Find
	{
		public static List<BattleLogEntry_DamageTaken> BattleLog = new();
	}
}
namespace Verse.Sound
{
	public static class SoundStarter
	{
		public static void PlayOneShot(this Def soundDef, TargetInfo info) { }
	}
}
namespace RimWorld
{
	public class Faction { }
	public static class DamageDefOf
	{
		public static DamageDef Scratch = new();
	}
	public static class RulePackDefOf
	{
		public static RulePackDef DamageEvent_TrapSpike = new();
	}
	public static class StatDefOf
	{
		public static Def TrapMeleeDamage = new();
	}
	public static class SoundDefOf
	{
		public static Def TrapSpring = new();
	}
	public static class FleshTypeDefOf
	{
		public static Def Mechanoid = new();
	}
	public static class StatExtension
	{
		public static float GetStatValue(this Thing thing, Def stat) => thing.def.statBases.TryGetValue(stat, out float value) ? value : 0;
	}
	public abstract class Building_TrapDamager : Thing
	{
		protected bool KnowsOfTrap(Pawn pawn) => pawn.Faction == Faction;
		protected abstract float SpringChance(Pawn pawn);
		protected abstract void SpringSub(Pawn pawn);
		public virtual ushort PathFindCostFor(Pawn pawn) => (ushort)(KnowsOfTrap(pawn) ? 800 : 0);
		public virtual ushort PathWalkCostFor(Pawn pawn) => (ushort)(KnowsOfTrap(pawn) ? 800 : 0);
		public virtual void Tick()
		{
			// Rolls for every pawn on the map each tick, while the game only checks pawns in the
			// trap's own cell.
			foreach (Thing thing in Map)
			{
				if (thing is Pawn pawn && Rand.Chance(SpringChance(pawn)))
				{
					SpringSub(pawn);
				}
			}
		}
	}
}
