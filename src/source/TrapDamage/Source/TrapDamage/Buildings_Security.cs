/*
 * Trap definition fields read by Building_WeirdTrap: trigger odds, hit count and chance, damage
 * scaling, armor penetration ratio and an optional extra effect.
 */
using RimWorld;
using Verse;
using AddExtraEffect;
namespace TrapDamage
{
	public class Buildings_Security : ThingDef
	{
		public float knownTriggerChance = 0;
        public ExtraEffect extraEffect;
        public DamageDef damageDef;
		public RulePackDef rulePack;
		public float TriggerChance = 0.5f;
		public float chancePerHit = 1f;
		public int numberOfHits = 1;
		public FloatRange damageMultiplierRange = new FloatRange(0.75f, 1.1f);
		public float armorPenetrationRatio = 0.015f;
	}
}
