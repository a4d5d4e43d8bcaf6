using System;
using Microsoft.Xna.Framework;
using Shared.Phy2D;

namespace Shared.Golf
{
    ///////////////////////////////////////////////////////////////////////////
    //DynamicObstacleFollower
    //Given the current time, simulate the movement of an obstacle and then return
    //  where the ball would be if it was on it.
    //  The ball positjon is relative to the dynamic obstance position and angle so
    //  when the position is calld for, the obstancle is updated and then the ball position
    //  is offset by teh poistionOffset and rotated around the postion by the difference in angle and start angle
    ///////////////////////////////////////////////////////////////////////////
    public class DynamicObstacleFollower
    {
        private Vector2 m_positionOffset = new Vector2();
        private float m_startAngle = 0;
        private SceneDataWaypoints m_simPath;

        /// <summary>
        /// The offset and start angle are taken from the obstacle's pose at totalDuration, so the
        /// ball keeps that relative placement later.
        /// </summary>
        public DynamicObstacleFollower(float totalDuration, DynamicObstaclePathSim followSim, Vector2 ballPos)
        {
            if (followSim == null)
            {
                return;
            }
            //This is a long way of getting the full sim
            DynamicObstaclePathSim startSim = new DynamicObstaclePathSim(followSim.pathData, totalDuration);
            m_positionOffset = ballPos - startSim.CurrentPos;
            m_startAngle = startSim.CurrentRotationPositive;
            m_simPath = followSim.pathData;
        }

        public DynamicObstacleFollower(DynamicObstaclePathSim followSim, Vector2 offset, float startAngle)
        {
            m_simPath = followSim.pathData;
            m_positionOffset = offset;
            m_startAngle = startAngle;
        }

        public Vector2 PositionOffset { get {  return m_positionOffset; } }

        public Vector2 GetBallPosition(float simTime)
        {
            DynamicObstaclePathSim curSim = new DynamicObstaclePathSim(m_simPath, simTime);
            // This compares the signed rotation, while the rotation below uses the positive form.
            if (curSim.CurrentRotation == m_startAngle)
            {
                return curSim.CurrentPos + PositionOffset;
            }
            else
            {
                // Example: with a start angle of 30 and a current angle of 120, the offset is
                // turned 90 degrees around the obstacle position.
                return GetPositionAfterRotate(curSim.CurrentRotationPositive - m_startAngle, curSim.CurrentPos + PositionOffset, curSim.CurrentPos);
            }
        }

        public string DynamicObstacleFollowedName { get { return m_simPath.name; } }
        public float StartAngle { get { return m_startAngle; } }

        /// <summary>
        /// The angle is in degrees and the rotation is counter-clockwise around basePointPos.
        /// </summary>
        public static Vector2 GetPositionAfterRotate(float angleRotate, Vector2 rotateObjPos, Vector2 basePointPos)
        {
            if (angleRotate == 0)
            {
                return rotateObjPos;
            }

            float x1 = rotateObjPos.X - basePointPos.X;
            float y1 = rotateObjPos.Y - basePointPos.Y;

            float rotateRad = angleRotate * Math.Deg2Rad;

            double cosRad = System.Math.Cos(rotateRad);
            double sinRad = System.Math.Sin(rotateRad);

            float x3 = (float)(x1 * cosRad) - (float)(y1 * sinRad) + basePointPos.X;
            float y3 = (float)(x1 * sinRad) + (float)(y1 * cosRad) + basePointPos.Y;

            return new Vector2(x3, y3);
        }
    }
}
