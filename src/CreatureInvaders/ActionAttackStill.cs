using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace CreatureInvaders
{
	/// <summary>
	/// An action for a still attacking creature
	/// </summary>
	class ActionAttackStill : Action
	{
		/// <summary>
		/// Counts frames between attacks, as in ActionAttackMoving, but the creature does not move.
		/// </summary>
		private EventTimer attackTimer;
		/// <summary>
		/// A constructor for an attack still action
		/// </summary>
		public ActionAttackStill() {
			finished = false;
			removeFromField = true;
			attackTimer = new EventTimer();
			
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
			// Travel is disabled every frame so the creature stays put while shooting. base.update
			// is not called, so movement patterns are ignored.
			boundingCircle.ShouldTravel = false;
			attackTimer.incrementTimer();
			shoot(type, ref boundingCircle, ref texture, ref attackPatternHash, target, ref enemyBulletList);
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
			// The empty pattern from the base constructor finishes and is cleared before the first
			// timed attack can start.
			if (attackPattern == null) {
				if ( !CreatureGame.PlayWindow.outOfPlayBounds(boundingCircle.Center) && attackTimer.time >= attackTimer.Interval) {
					// The next attack interval is a random 50 to 120 frames.
					attackTimer.Interval = XNACS1Base.RandomInt(50, 120);
					attackTimer.reset();
					// The attack is aimed at the target from the texture centre at creation time.
					// It is not re-aimed while it runs.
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
