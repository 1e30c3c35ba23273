/*
 * A trap building whose behaviour comes from its Buildings_Security def. Pathing ignores it unless
 * pawns who know of it can still trigger it, and its spring chance depends on whether the pawn
 * knows of it. When sprung, it deals a series of chance-gated hits, logs only the first, and may
 * add a hediff on each hit. SpawnSetup must run before springing so the extra-effect flag is set.
 */
using RimWorld;
using Verse;
using Verse.Sound;
using AddExtraEffect;
using TrapDamage;
namespace TrapDamager
{
	public class Building_WeirdTrap : Building_TrapDamager
	{
		private bool hasExtraEffects;

		public Buildings_Security Def => def as Buildings_Security;
		public override void SpawnSetup(Map map, bool respawningAfterLoad)
		{
			base.SpawnSetup(map, respawningAfterLoad);
			// Cached once per spawn so SpringSub can skip ApplyExtraEffect when the def has no
			// extra effect.
			hasExtraEffects = (Def.extraEffect != null);
		}
		public override ushort PathFindCostFor(Pawn pawn)
		{
			// With a zero known-pawn trigger chance the trap adds no path cost, so pawns walk over
			// it like plain floor.
			if(Def.knownTriggerChance > 0)
            {
				return base.PathFindCostFor(pawn);
			}
			return 0;
		}
		public override ushort PathWalkCostFor(Pawn pawn)
		{
			if (Def.knownTriggerChance > 0)
			{
				return base.PathWalkCostFor(pawn);
			}
			return 0;
		}
		public override void Tick()
		{
			base.Tick();
		}
		protected override float SpringChance(Pawn pawn)
		{
			if (KnowsOfTrap(pawn))
			{
				return Def.knownTriggerChance;
			}
			return Def.TriggerChance;
		}
		protected override void SpringSub(Pawn pawn)
		{
			// Base damage from the trap's TrapMeleeDamage stat, scaled per hit: with a stat of 20
			// and a roll of 0.9, a hit deals 18 damage with 0.27 armor penetration at the default
			// 0.015 ratio.
			float damage = this.GetStatValue(StatDefOf.TrapMeleeDamage);
			SoundDefOf.TrapSpring.PlayOneShot(new TargetInfo(base.Position, base.Map));
			// The spring sound plays even when there is no pawn or the pawn is already downed.
			if (pawn == null || pawn.Downed)
			{
				return;
			}
			bool firstHit = true;
			for (int i = 0; i < Def.numberOfHits; i++)
			{
				if (Rand.Chance(Def.chancePerHit))
				{
					float amount = damage * Def.damageMultiplierRange.RandomInRange;
					// Each hit lands on a random non-missing part at bottom height, and Scratch is
					// used when the def gives no damage type.
					BodyPartRecord bodyPartRecord = pawn.health.hediffSet.GetRandomNotMissingPart(Def.damageDef ?? DamageDefOf.Scratch, BodyPartHeight.Bottom);
					DamageInfo dinfo = new DamageInfo(Def.damageDef ?? DamageDefOf.Scratch, amount, amount * Def.armorPenetrationRatio, -1f, this, bodyPartRecord);
					DamageWorker.DamageResult damageResult = pawn.TakeDamage(dinfo);
					// Only the first hit that lands gets a battle log entry, and later hits deal
					// damage without one.
					if (firstHit)
					{
						BattleLogEntry_DamageTaken logEntry = new BattleLogEntry_DamageTaken(pawn, Def.rulePack ?? RulePackDefOf.DamageEvent_TrapSpike);
						Find.BattleLog.Add(logEntry);
						damageResult.AssociateWithLog(logEntry);
						firstHit = false;
					}
					if (hasExtraEffects)
					{
						ApplyExtraEffect(pawn, Def.extraEffect);
					}
				}
			}
		}
		private void ApplyExtraEffect(Pawn pawnToApplyTo, ExtraEffect extraEffect)
		{
			if (Rand.Chance(extraEffect.effectChance) && !(extraEffect.ignoreMechanoids && pawnToApplyTo.RaceProps.FleshType == FleshTypeDefOf.Mechanoid))
			{
				HediffDef hediffDef = extraEffect.hediffDef;
				float randomInRange = extraEffect.severityRange.RandomInRange;
				// If the pawn already has this hediff, the rolled severity is added to it instead
				// of creating a second copy.
				if (pawnToApplyTo.health.hediffSet.HasHediff(hediffDef))
				{
					pawnToApplyTo.health.hediffSet.GetFirstHediffOfDef(hediffDef).Severity += randomInRange;
				}
				else
				{
					Hediff hediff = HediffMaker.MakeHediff(hediffDef, pawnToApplyTo);
					hediff.Severity = randomInRange;
					pawnToApplyTo.health.AddHediff(hediff);
				}
			}
		}
	}
}
