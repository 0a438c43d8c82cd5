using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace CreatureInvaders
{
	/// <summary>
	/// An action for an attack moving creature
	/// </summary>
	class ActionAttackMoving : Action
	{
		/// <summary>
		/// Counts frames since the last attack started. Its Interval is re-rolled after each
		/// attack.
		/// </summary>
		private EventTimer attackTimer;
		/// <summary>
		/// A constructor for an attack moving action
		/// </summary>
		public ActionAttackMoving() {
			finished = false;
			removeFromField = true;
			attackTimer = new EventTimer();
			
		}
		/// <summary>
		/// A constructor for an attack moving action
		/// </summary>
		/// <param name="newMovement">The movement behavior that the attacking creature will follow by default</param>
 		public ActionAttackMoving(MovementBehavior newMovement) {
 			finished = false;
			removeFromField = true;
			attackTimer = new EventTimer();
 			movementPattern.addMovement(newMovement);
 			// The given movement runs once and is not repeated.
 			movementPattern.DoesLoop = false;
 			movementPattern.start();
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
 			boundingCircle.ShouldTravel = true;
 			// The timer is advanced before shooting, so the interval check sees this frame.
 			attackTimer.incrementTimer();
			// Only the movement runs here; shoot advances the attack pattern once a frame.
			if (movementPattern != null && !movementPattern.Finished) {
				movementPattern.update(ref boundingCircle);
			}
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
			// The base constructor sets attackPattern to an empty pattern, not null. Its first
			// update marks it finished, and the call after that clears it. Only then can timed
			// attacks begin.
			if (attackPattern == null) {
				// No attack starts while the creature is outside the play bounds.
				if ( !CreatureGame.PlayWindow.outOfPlayBounds(boundingCircle.Center) && attackTimer.time >= attackTimer.Interval) {
					// The next attack waits a random 50 to 120 frames, counted from when this one
					// starts.
					attackTimer.Interval = XNACS1Base.RandomInt(50, 120);
					attackTimer.reset();
					attackPattern = attackPatternHash.createIt(target, texture.Center, type);
				}
			} else {
				if (!attackPattern.Finished) {
 					attackPattern.update(texture.Center, enemyBulletList);
 				} else {
 					// Clearing the finished pattern lets a new one be created once the timer
 					// expires again.
 					attackPattern = null;
 				}			
			}
		}
	}
}
