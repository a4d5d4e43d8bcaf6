/*
 * HOLE_SCORE_UPDATE packet pairing a player id with one ScoreCardData and one ShotResult. After
 * the id, both objects serialize themselves through the shared serializer. DeserializeBody
 * rebuilds them with their serializer constructors in the same order.
 */
using Shared;
using Microsoft.Xna.Framework;

namespace Shared
{
	public class NetPacketHoleScoreUpdate : NetPacket
	{
		public NetPacketHoleScoreUpdate(string playerId, ScoreCardData scoreCard, ShotResult result)
			: base(PacketType.HOLE_SCORE_UPDATE, PacketClass.GAME)
		{
			PlayerId = playerId;
			// A new ScoreCardData is built from the given card instead of storing the caller's
			// reference, while the ShotResult is stored as passed.
			ScoreCard = new ScoreCardData(scoreCard);
			ShotResult = result;
		}

		public NetPacketHoleScoreUpdate()
			: base(PacketType.HOLE_SCORE_UPDATE, PacketClass.GAME)
		{
			ShotResult = new ShotResult();
		}

		// Properties.
		public string PlayerId { get; private set; }
		public ScoreCardData ScoreCard { get; private set; }
		public ShotResult ShotResult { get; private set; }

		protected override void SerializeBody()
		{
			m_serializer.Serialize(PlayerId);
			ScoreCard.SerializeBody(m_serializer);
			ShotResult.SerializeBody(m_serializer);
		}

		protected override void DeserializeBody()
		{
			PlayerId = m_serializer.GetString();
			ScoreCard = new ScoreCardData(m_serializer);
			ShotResult = new ShotResult(m_serializer);
		}
	}
}
