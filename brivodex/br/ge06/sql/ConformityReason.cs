/*
 * Bit flags naming conformity reasons; each value is a distinct power of two, so several combine
 * in one int, and None is 0.
 */
using System;

namespace brivodex.br.ge06.sql
{
	[Flags]
	public enum ConformityReason : int
	{
		None = 0,
		NoPlanEntryFound = 1,
		PlanRemarksNotSatisfied = 2,
		TechnicalCharacteristicsNotInConformity = 4,
		LocationNotInConformity = 8,
		FrequencyNotInConformity = 16,
		InterferenceEnvelopeExceeded = 32,
		HasIdenticalCharacteristics = 64,
		InsufficientAvailableSpectrum = 128,
		DuplicateImplementationOfPlanEntry = 256,
		InconsistentOrDuplicateSFNId = 512
	}
}
