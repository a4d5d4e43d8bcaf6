/*
 * Steps a ball's physics damping through a small state machine, one step per UpdateDamping call.
 * Normal linear, angular and friction damping is applied after a short delay. Heavy damping
 * follows once the ball's speed falls to 0.1 or less, and normal damping returns if the ball
 * speeds up. Turning damping off zeroes the damping and restores the stored off-state bounce and
 * friction. Setters only store values, except bounce overrides, which also reach the ball while
 * damping is off.
 */
namespace Shared.Phy2D
{
	using Microsoft.Xna.Framework;
	using System;

	public class BallDamper
	{
		private enum DampState
		{
			Unknown,
			Off,
			OnDelay,
			On,
			MaxDelay,
			Max
		}

		/// <summary>
		/// Ball whose properties are written; while it is null after Clear, every write to the ball
		/// is skipped.
		/// </summary>
		private PhysicsBallBase myBall;

		private float m_linearDampingOn = 1f;

		private float m_angularDampingOn = 2f;

		private float m_bounceDampingOff = 0.4f;

		private float m_frictionDampingOn = 2f;

		private float m_frictionDampingOff = 1f;

		private float m_frictionFactor = 1f;

		private bool m_frictionOverride;

		/// <summary>
		/// Copy of the last SetBounceDamping value, kept so RestoreBounceDamping can undo
		/// OverrideBounce.
		/// </summary>
		private float m_bounceDampingSaved = 0.4f;

		private BallDamper.DampState m_dampState;

		private int m_positionCount;

		public bool DamperEnabled
		{
			get;
			private set;
		}

		public BallDamper()
		{
			Clear();
		}

		public void Clear()
		{
			DamperEnabled = false;
			m_dampState = DampState.Off;
			myBall = null;
			m_frictionOverride = false;
			m_frictionFactor = 1f;
		}

		public void SetBall(PhysicsBallBase ball)
		{
			myBall = ball;
			DisableDamping();
			m_dampState = DampState.Off;
		}

		public void SetLinearDamping(float on)
		{
			m_linearDampingOn = on;
		}

		public void SetAngularDamping(float on)
		{
			m_angularDampingOn = on;
		}

		public void SetBounceDamping(float off)
		{
			m_bounceDampingOff = off;
			m_bounceDampingSaved = off;
		}

		public void OverrideBounce(float bounce)
		{
			m_bounceDampingOff = bounce;
			OLog.Log("Override bounce: " + m_bounceDampingOff);
			// While damping is on, the new bounce reaches the ball only when DisableDamping next
			// runs.
			if (m_dampState == DampState.Off && myBall != null)
			{
				myBall.Bounce = m_bounceDampingOff;
				myBall.DumpBallStats();
			}
		}

		public void RestoreBounceDamping()
		{
			m_bounceDampingOff = m_bounceDampingSaved;
			OLog.Log("Restore bounce: " + m_bounceDampingOff);
			if (m_dampState == DampState.Off && myBall != null)
			{
				myBall.Bounce = m_bounceDampingOff;
				myBall.DumpBallStats();
			}
		}

		public void SetFrictionDamping(float on, float off)
		{
			m_frictionDampingOn = on;
			m_frictionDampingOff = off;
		}

		public void SetFrictionFactor(float frictionFactor)
		{
			m_frictionFactor = frictionFactor;
		}

		public void DampingOff()
		{
			if (myBall != null)
			{
				m_frictionOverride = false;
				DisableDamping();
			}
		}

		/// <summary>
		/// Trace with damping enabled from Off: call 1 moves to OnDelay, call 2 to On, and call 3
		/// applies normal damping and moves to MaxDelay, so damping first reaches the ball on the
		/// third call. DamperEnabled is stored even when no ball is set.
		/// </summary>
		public void UpdateDamping(bool enableDamping, int positionCount)
		{
			DamperEnabled = enableDamping;
			m_positionCount = positionCount;
			if (myBall == null)
			{
				return;
			}
			if (DamperEnabled)
			{
				switch (m_dampState)
				{
				default:
					break;
				case DampState.On:
					EnableNormalDamping();
					SetDampState(DampState.MaxDelay);
					break;
				case DampState.Off:
					myBall.DumpBallStats();
					SetDampState(DampState.OnDelay);
					break;
				case DampState.MaxDelay:
					if (GetVelocity() <= 0.1f)
					{
						EnableFullDamping();
						SetDampState(DampState.Max);
					}
					break;
				case DampState.OnDelay:
					SetDampState(DampState.On);
					break;
				case DampState.Max:
					// Falling back to On applies normal damping here and again on the next call,
					// which then waits in MaxDelay.
					if (GetVelocity() > 0.1f)
					{
						EnableNormalDamping();
						SetDampState(DampState.On);
					}
					break;
				}
			}
			else if (m_dampState != DampState.Off)
			{
				// Runs only when leaving a non-Off state, so repeated disabled calls do not
				// rewrite the ball every tick.
				DisableDamping();
				SetDampState(DampState.Off);
			}
		}

		/// <summary>
		/// Speed is measured as |x| + |y|, not vector length; for example, (0.06, -0.05) gives
		/// 0.11, which is above the 0.1 threshold.
		/// </summary>
		private float GetVelocity()
		{
			if (myBall == null)
			{
				return 0f;
			}
			Vector2 linearVelocity = myBall.LinearVelocity;
			return Math.Abs(linearVelocity.X) + Math.Abs(linearVelocity.Y);
		}

		private void EnableNormalDamping()
		{
			if (myBall != null)
			{
				myBall.LinearDamping = m_linearDampingOn;
				myBall.AngularDamping = m_angularDampingOn;
				myBall.Friction = m_frictionDampingOn * m_frictionFactor;
				// Bounce is fixed at 0.1 while damped, and full damping leaves it there.
				myBall.Bounce = 0.1f;
			}
		}

		private void DisableDamping()
		{
			if (myBall != null)
			{
				myBall.LinearDamping = 0f;
				myBall.AngularDamping = 0f;
				myBall.Bounce = m_bounceDampingOff;
				// When m_frictionOverride is set, the friction already on the ball is kept.
				if (!m_frictionOverride)
				{
					myBall.Friction = m_frictionDampingOff;
				}
			}
		}

		private void EnableFullDamping()
		{
			if (myBall != null)
			{
				myBall.LinearDamping = 10f;
				myBall.AngularDamping = 10f;
				myBall.Friction = 10f;
				m_frictionOverride = false;
			}
		}

		public void EnableFriction()
		{
			if (myBall != null)
			{
				myBall.Friction = m_frictionDampingOn * m_frictionFactor;
			}
		}

		private void SetDampState(BallDamper.DampState inState)
		{
			m_dampState = inState;
		}
	}
}
