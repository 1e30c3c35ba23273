/*
 * Spawns a trap with trigger chance 1, two hits and base damage 10, plus a factionless pawn and
 * one sharing the trap's faction, ticks the trap once and prints each pawn's hediff severities and
 * path costs.
 */
#:project ../src/source/TrapDamage/Source/TrapDamage.csproj
using RimWorld;
using TrapDamage;
using TrapDamager;
using Verse;
Building_WeirdTrap trap = new() { def = new Buildings_Security { TriggerChance = 1, numberOfHits = 2, statBases = { [StatDefOf.TrapMeleeDamage] = 10 }, extraEffect = new() { hediffDef = new() } }, Faction = new() };
Map map = new();
Array.ForEach(new Thing[] { trap, new Pawn(), new Pawn { Faction = trap.Faction } }, thing => thing.SpawnSetup(map, false));
trap.Tick();
foreach (Pawn pawn in map.OfType<Pawn>())
{
	Console.WriteLine((pawn.Faction == null ? "raider:" : "colonist:") + string.Concat(pawn.health.hediffSet.Select(h => (h.def == null ? " injury " : " extra ") + h.Severity)) + $"; path costs {trap.PathFindCostFor(pawn)}/{trap.PathWalkCostFor(pawn)}");
}
