using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;


namespace CreatureInvaders
{
	/// <summary>
	/// An action for a randomly moving creature except it can't shoot
	/// </summary>
	class ActionWander: Action
	{
		/// <summary>
		/// Same wandering as ActionRandom, but with configurable re-roll bounds and no shooting.
		/// </summary>
		private EventTimer moveTimer;
		
		private int minMoveInterval;
		private int maxMoveInterval;
		
		/// <summary>
		/// A constructur for a random action for the wander action of creatures
		/// </summary>
		public ActionWander() {
			finished = false;
			removeFromField = false;
			moveTimer = new EventTimer();
			minMoveInterval = 20;
			maxMoveInterval = 120;
		}
		
		/// <summary>
		/// A constructur for a random action for the wander action of creatures
		/// </summary>
		public ActionWander(int newMinMoveInterval, int newMaxMoveInterval) {
			finished = false;
			removeFromField = false;
			moveTimer = new EventTimer();
			minMoveInterval = newMinMoveInterval;
			// The bounds are passed unchecked to RandomInt, so the minimum should not exceed the
			// maximum.
			maxMoveInterval = newMaxMoveInterval;
		}
		
		/// <summary>
		/// Virtual function to update the action of the creature with all of it's movements if behavirote are set
		/// </summary>
		/// <param name="b">The bullet type is used for creating the attacks of the creatures</param>
		/// <param name="boundingCirc">A reference to the bounding circle is used to check the bounds of the field and take actions if out of bounds of the play area</param>
		/// <param name="t">A reference to the texture of the creatures</param>
		/// <param name="aph">A reference to the attack pattern hash is used to create attacks by the creatures</param>
		/// <param name="targ">A reference to the player character to use as a target to attack</param>
		/// <param name="ebl">A reference to the bullet list is used to add bullets created by the creatures</param>
		public override void update(BulletType type, ref XNACS1Circle boundingCircle, ref XNACS1Rectangle texture, ref AttackPatternHash attackPatternHash, Vector2 target, ref List<Bullet> enemyBulletList)
		{
			// Only movement runs. Patterns set on the base class are never updated by this action.
			boundingCircle.ShouldTravel = true;
			moveTimer.incrementTimer();
			move(ref boundingCircle, ref texture);
		}
		
		/// <summary>
		/// A function to move the creature
		/// </summary>
		/// <param name="boundingCirc">A reference to the bounding circle is used to check the bounds of the field and take actions if out of bounds of the play area</param>
		/// <param name="t">A reference to the texture of the creatures</param>
		public void move(ref XNACS1Circle boundingCircle, ref XNACS1Rectangle texture) {
			// Steers back toward the world centre when the creature is slow and outside the play
			// bounds, or near the bottom edge.
			if ((boundingCircle.Speed < .5f && CreatureGame.PlayWindow.outOfPlayBounds(boundingCircle.Center)) || texture.CenterY < XNACS1Base.World.WorldMin.Y + 20) {
				Vector2 dir = (XNACS1Base.World.WorldMax + XNACS1Base.World.WorldMin )/2.0f - boundingCircle.Center;
				double angleRad = Math.Atan2(dir.Y, dir.X);
				moveTimer.Interval = XNACS1Base.RandomInt(minMoveInterval, maxMoveInterval);
				boundingCircle.VelocityDirection = new Vector2((float)Math.Cos(angleRad + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(angleRad + XNACS1Base.RandomFloat(-0.5f, 0.5f)));
				boundingCircle.Speed = XNACS1Base.RandomFloat(0.5f, 0.8f);
				moveTimer.reset();
			} else if (moveTimer.time >= moveTimer.Interval) {
				// A random direction on each axis and a speed of 0.5 to 1. The vector is not
				// normalised before it is assigned.
				moveTimer.Interval = XNACS1Base.RandomInt(minMoveInterval, maxMoveInterval);
				boundingCircle.VelocityDirection = new Vector2(XNACS1Base.RandomFloat(-1f, 1f), XNACS1Base.RandomFloat(-1f, 1f));
				boundingCircle.Speed = XNACS1Base.RandomFloat(0.5f, 1f);
				moveTimer.reset();
			}
			// Speed decays by 5% per frame, so the creature coasts to a near stop between
			// re-rolls.
			boundingCircle.Speed *= 0.95f;
		}
	}
}
