/*
 * Describes an optional hediff a trap can inflict, with its odds and severity range.
 */
using UnityEngine;
using Verse;
namespace AddExtraEffect
{
	public class ExtraEffect
	{
		public HediffDef hediffDef;

		public float effectChance = 1f;

		public FloatRange severityRange = new FloatRange(1f, 1f);

		public int weight;

		public bool ignoreMechanoids;
	}
}
