using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace CreatureInvaders
{
	/// <summary>
	/// Moves the creature along one looping curve-left behaviour with no attack.
	/// </summary>
	class ActionCurveLeft : Action
	{
		/// <summary>
		/// A constructor for an action that curves only to the left from the creatures perspective
		/// </summary>
		/// <param name="newSpeedMax">The max speed that the creature can reach</param>
		/// <param name="newSpeedMin">The minimum speed that the creature can reach</param>
		/// <param name="newCurveDegree">The degree of curvature of the creatures</param>
		public ActionCurveLeft(float newSpeedChange, int newSpeedChangeInterval, float newSpeedMax, float newSpeedMin, float newCurveDegree) {
			// The base constructor has already created movementPattern, so the movement can be
			// added straight away.
			finished = false;
			removeFromField = true;
 			movementPattern.addMovement(new MovementBehaviorCurveLeft(newSpeedChange, newSpeedChangeInterval, newSpeedMax, newSpeedMin, newCurveDegree));
 			// Looping keeps the single curve behaviour repeating, so the movement never finishes
 			// by itself. Only duration bounds it.
 			movementPattern.DoesLoop = true;
 			movementPattern.start();
		}
		/// <summary>
		/// A constructor for an action that curves only to the left from the creatures perspective
		/// </summary>
		/// <param name="newSpeedMax">The max speed that the creature can reach</param>
		/// <param name="newSpeedMin">The minimum speed that the creature can reach</param>
		/// <param name="newCurveDegree">The degree of curvature of the creatures</param>
		/// <param name="newDuration">The duration of the action</param>
		public ActionCurveLeft(float newSpeedChange, int newSpeedChangeInterval, float newSpeedMax, float newSpeedMin, float newCurveDegree, int newDuration) {
			finished = false;
			removeFromField = true;
 			movementPattern.addMovement(new MovementBehaviorCurveLeft(newSpeedChange, newSpeedChangeInterval, newSpeedMax, newSpeedMin, newCurveDegree));
 			movementPattern.DoesLoop = true;
 			movementPattern.start();
 			// Same as the other constructor, except the action is bounded by this duration instead
 			// of int.MaxValue.
 			duration = newDuration;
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
			// Set every frame because other actions, such as stop or alert, clear ShouldTravel.
			boundingCircle.ShouldTravel = true;
			base.update(type, ref boundingCircle, ref texture, ref attackPatternHash, target, ref enemyBulletList);
		}
	}
}
