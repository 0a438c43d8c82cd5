using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CreatureInvaders
{
	/// <summary>
	/// Base for a creature's per-frame behaviour. Subclasses set finished, removeFromField and
	/// duration, and override update.
	/// </summary>
	internal class Action
	{
		protected MovementPattern movementPattern;
		protected AttackPattern attackPattern;
		protected bool finished;
		protected bool removeFromField;
		protected int duration;
		
		/// <summary>
		/// Constructor for the action class
		/// </summary>
		public Action()
		{
			movementPattern = new MovementPattern();
			attackPattern = new AttackPattern();
			finished = false;
			removeFromField = false;
			// int.MaxValue stands for no time limit. The timed subclass constructors overwrite it.
			duration = int.MaxValue;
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
		public virtual void update(BulletType type, ref XNACS1Circle boundingCircle, ref XNACS1Rectangle texture, ref AttackPatternHash attackPatternHash, Vector2 target, ref List<Bullet> enemyBulletList)
		{
			// Either pattern may be null, and finished patterns are skipped, so an action with
			// nothing left to run does nothing here.
			if ( movementPattern != null && !movementPattern.Finished) {
				movementPattern.update(ref boundingCircle);
			}
			if (attackPattern != null && !attackPattern.Finished) {
				attackPattern.update(boundingCircle.Center, enemyBulletList);
			}
			
		}
		
		public MovementPattern MovementPattern {
			get {
				return movementPattern;
			}
			set {
				movementPattern = value;
			}
		}
		public AttackPattern AttackPattern {
			get {
				return attackPattern;
			}
			set {
				attackPattern = value;
			}
		}
		public bool Finished {
			get {
				return finished;
			}
		}
		/// <summary>
		/// A virtual function to remove textures to the visible set to display in the play field
		/// </summary>
		public virtual void removeTextures() {
		}
		/// <summary>
		/// No-op by default. Only actions that draw extra textures, such as the alert mark,
		/// override this and removeTextures.
		/// </summary>
		public virtual void arrangeTextures(XNACS1Rectangle texture){
		}
		public bool RemoveFromField {
			get {
				return removeFromField;
			}
			set {
				removeFromField = value;
			}
		}
		public int Duration {
			get {
				return duration;
			}
			set {
				duration = value;
			}
		}
		
	}
}
