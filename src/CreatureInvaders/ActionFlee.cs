using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace CreatureInvaders
{
	/// <summary>
	/// An action for a creature that fleest the player
	/// </summary>
	class ActionFlee : Action
	{
		/// <summary>
		/// Speed is reapplied every frame, overriding any decay or change made elsewhere.
		/// </summary>
		float fleeSpeed;
		
		/// <summary>
		/// A constructor for an action that flees the player
		/// </summary>
		public ActionFlee() {
			finished = false;
			removeFromField = true;
			// The default flee speed is 1.
			fleeSpeed = 1f;
		}
		/// <summary>
		/// A constructor for an action that flees the player
		/// </summary>
		/// <param name="newFleeSpeed">The newFleeSpeed sets how fast the creature flees</param>
		public ActionFlee(float newFleeSpeed)
		{
			finished = false;
			removeFromField = true;
			fleeSpeed = newFleeSpeed;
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
			// The flee direction is recomputed each frame, so it tracks the target as it moves.
			move(ref boundingCircle, target);
		}
		
		/// <summary>
		/// A function to move the creature
		/// </summary>
		/// <param name="boundingCirc">A reference to the bounding circle is used to check the bounds of the field and take actions if out of bounds of the play area</param>
		/// <param name="target">The player character is the target in this function</param>
		public void move(ref XNACS1Circle boundingCircle, Vector2 target) {
			// Points straight away from the target. If the creature sits exactly on the target,
			// this vector is zero.
			boundingCircle.VelocityDirection = boundingCircle.Center - target;
			boundingCircle.Speed = fleeSpeed;
		}
		
		public float FleeSpeed {
			get {
				return fleeSpeed;
			}
			set {
				fleeSpeed = value;
			}
		}
	}
}
