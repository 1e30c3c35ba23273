/*
 * Runs one tick of a trap with trigger chance 1, two hits and a damage multiplier of exactly 2
 * against a stranger, a mechanoid, a downed pawn and a colonist of the trap's faction, once with
 * known trigger chance 0 and once with 1.
 */
using RimWorld;
using TrapDamage;
using TrapDamager;
using Verse;
using Xunit;
public class TrapTests
{
	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void TickSpringsOnSpawnedPawns(int knownTriggerChance)
	{
		DamageDefOf.Scratch = null;
		Building_WeirdTrap trap = new() { def = new Buildings_Security { TriggerChance = 1, knownTriggerChance = knownTriggerChance, numberOfHits = 2, damageMultiplierRange = new(2, 2), statBases = { [StatDefOf.TrapMeleeDamage] = 5 }, extraEffect = new() { hediffDef = new(), ignoreMechanoids = true } }, Faction = new() };
		DamageDefOf.Scratch = new();
		Pawn stranger = new(), colonist = new() { Faction = trap.Faction };
		Pawn[] pawns = { stranger, new() { RaceProps = { FleshType = FleshTypeDefOf.Mechanoid } }, new() { Downed = true }, colonist };
		Map map = new();
		trap.SpawnSetup(map, false);
		System.Array.ForEach(pawns, pawn => pawn.SpawnSetup(map, false));
		Find.BattleLog.Clear();
		trap.Tick();
		// Base damage 5 times multiplier 2 gives each hit 10, and the stranger also gets one
		// hediff of severity 2.
		Assert.Equal(new[] { 10f, 2f, 10f }, stranger.health.hediffSet.ConvertAll(h => h.Severity));
		Assert.Equal(new[] { 3, 2, 0, 3 * knownTriggerChance }, System.Array.ConvertAll(pawns, pawn => pawn.health.hediffSet.Count));
		// Equals the number of pawns that end up with hediffs.
		Assert.Equal(2 + knownTriggerChance, Find.BattleLog.Count);
		Assert.All(new[] { trap.PathFindCostFor(colonist), trap.PathWalkCostFor(colonist) }, cost => Assert.Equal(knownTriggerChance > 0, cost > 0));
	}
}
