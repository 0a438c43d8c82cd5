using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace CreatureInvaders
{
	/// <summary>
	/// An action that stops the movement of a creature
	/// </summary>
	class ActionStop : Action
	{
		/// <summary>
		/// A constructor for an action that stops the movement of the creature
		/// </summary>
		public ActionStop()
		{
			// finished is never set true here, so this action never completes by itself.
			finished = false;
			removeFromField = true;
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
			// Only travel is disabled. Speed and direction are kept, so a later action that sets
			// ShouldTravel resumes the old motion.
			boundingCircle.ShouldTravel = false;
		}
	}
}
