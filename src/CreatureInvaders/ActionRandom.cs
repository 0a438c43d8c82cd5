using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;


namespace CreatureInvaders
{
	/// <summary>
	/// An action for a randomly moving creature
	/// </summary>
	class ActionRandom : Action
	{
	    /// <summary>
	    /// Both timers advance once per update. The move interval is 20 to 120 frames, and the
	    /// attack interval is 50 to 120.
	    /// </summary>
	    private EventTimer attackTimer;
		private EventTimer moveTimer;
		
		/// <summary>
		/// A constructur for a random action for the random action action of creatures
		/// </summary>
		public ActionRandom() {
			finished = false;
			removeFromField = false;
			attackTimer = new EventTimer();
			moveTimer = new EventTimer();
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
			// base.update is never called, so any movementPattern is ignored. The attack pattern
			// runs only through shoot.
			boundingCircle.ShouldTravel = true;
			moveTimer.incrementTimer();
			attackTimer.incrementTimer();
			move(ref boundingCircle, ref texture);
			shoot(type, ref boundingCircle, ref texture, ref attackPatternHash, target, ref enemyBulletList);
		}
		
		/// <summary>
		/// A function to move the creature
		/// </summary>
		/// <param name="boundingCirc">A reference to the bounding circle is used to check the bounds of the field and take actions if out of bounds of the play area</param>
		/// <param name="t">A reference to the texture of the creatures</param>
		public void move(ref XNACS1Circle boundingCircle, ref XNACS1Rectangle texture) {
			// Steers back toward the world centre when the creature has slowed below 0.5 outside
			// the play bounds, or is within 20 units of the world bottom.
			if ((boundingCircle.Speed < .5f && CreatureGame.PlayWindow.outOfPlayBounds(boundingCircle.Center)) || texture.CenterY < XNACS1Base.World.WorldMin.Y + 20) {
				Vector2 dir = (XNACS1Base.World.WorldMax + XNACS1Base.World.WorldMin )/2.0f - boundingCircle.Center;
				double angleRad = Math.Atan2(dir.Y, dir.X);
				moveTimer.Interval = XNACS1Base.RandomInt(20, 120);
				// Cos and sin each get their own random offset of up to 0.5 rad, so the heading is
				// only roughly toward the centre.
				boundingCircle.VelocityDirection = new Vector2((float)Math.Cos(angleRad + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(angleRad + XNACS1Base.RandomFloat(-0.5f, 0.5f)));
				boundingCircle.Speed = XNACS1Base.RandomFloat(0.5f, 0.8f);
				moveTimer.reset();
			} else if (moveTimer.time >= moveTimer.Interval) {
				moveTimer.Interval = XNACS1Base.RandomInt(20, 120);
				boundingCircle.VelocityDirection = new Vector2(XNACS1Base.RandomFloat(-1f, 1f), XNACS1Base.RandomFloat(-1f, 1f));
				boundingCircle.Speed = XNACS1Base.RandomFloat(0.5f, 1f);
				moveTimer.reset();
			}
			// Applied every frame, so the speed decays between re-rolls. For example, 0.8 falls
			// below 0.5 after about 10 frames (0.8 × 0.95^10 ≈ 0.48).
			boundingCircle.Speed *= 0.95f;
		}
		/// <summary>
 		/// A function to cause the creature to shoot 
 		/// </summary>
 		/// <param name="b">The bullet type is used for creating the attacks of the creatures</param>
		/// <param name="boundingCirc">A reference to the bounding circle is used to check the bounds of the field and take actions if out of bounds of the play area</param>
		/// <param name="t">A reference to the texture of the creatures</param>
		/// <param name="aph">A reference to the attack pattern hash is used to create attacks by the creatures</param>
		/// <param name="targ">A reference to the player character to use as a target to attack</param>
		/// <param name="ebl">A reference to the bullet list is used to add bullets created by the creatures</param>
		public void shoot(BulletType type, ref XNACS1Circle boundingCircle, ref XNACS1Rectangle texture, ref AttackPatternHash attackPatternHash, Vector2 target, ref List<Bullet> enemyBulletList) {
			// The first attack is delayed as in ActionAttackMoving: the base constructor's empty
			// pattern must finish and be cleared before timed attacks start.
			if (attackPattern == null) {
				if ( !CreatureGame.PlayWindow.outOfPlayBounds(boundingCircle.Center) && attackTimer.time >= attackTimer.Interval) {
					attackTimer.Interval = XNACS1Base.RandomInt(50, 120);
					attackTimer.reset();
					attackPattern = attackPatternHash.createIt(target, texture.Center, type);
				}
			} else {
				if (!attackPattern.Finished) {
 					attackPattern.update(texture.Center, enemyBulletList);
 				} else {
 					attackPattern = null;
 				}			
			}
		}
		
	}
}
