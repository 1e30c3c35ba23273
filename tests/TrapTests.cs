using AddExtraEffect;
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
	public void TickSpringsOnPawnsOnItsCell(int knownTriggerChance)
	{
		Building_WeirdTrap trap = new Building_WeirdTrap { def = new Buildings_Security { TriggerChance = 1, knownTriggerChance = knownTriggerChance, numberOfHits = 2, damageMultiplierRange = new FloatRange(2, 2), statBases = { [StatDefOf.TrapMeleeDamage] = 5 }, extraEffect = new ExtraEffect { hediffDef = new HediffDef(), ignoreMechanoids = true } }, Faction = new Faction() };
		Pawn pawn = new Pawn(), mechanoid = new Pawn { RaceProps = { FleshType = FleshTypeDefOf.Mechanoid } }, downed = new Pawn { Downed = true }, colonist = new Pawn { Faction = trap.Faction };
		Map map = new Map();
		foreach (Thing thing in new Thing[] { trap, pawn, mechanoid, downed, colonist })
		{
			thing.SpawnSetup(map, false);
		}
		int logged = Find.BattleLog.Count;
		trap.Tick();
		Assert.Equal(new[] { 10f, 2f, 10f }, pawn.health.hediffSet.ConvertAll(h => h.Severity));
		Assert.Equal(2, mechanoid.health.hediffSet.Count);
		Assert.Empty(downed.health.hediffSet);
		Assert.Equal(3 * knownTriggerChance, colonist.health.hediffSet.Count);
		Assert.Equal(knownTriggerChance > 0, trap.PathFindCostFor(colonist) > 0 && trap.PathWalkCostFor(colonist) > 0);
		Assert.Equal(logged + 2 + knownTriggerChance, Find.BattleLog.Count);
	}
}
