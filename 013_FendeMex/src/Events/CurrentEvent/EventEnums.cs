/*
 * Declares five event types and three enemy piece types, each numbered from 0.
 */
namespace FendeMex.Events.CurrentEvent
{
	enum EventType
	{
		WorldBoss,
		SoloBoss,
		Race,
		WaveBasedMonsterRush,
		Survival
	}

	enum EnemyPieceType
	{
		HydraBody,
		HydraHead,
		Whale
	}
}
