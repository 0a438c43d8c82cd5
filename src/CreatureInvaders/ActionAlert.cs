using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace CreatureInvaders
{
	/// <summary>
	/// An action for a an animation alert before the action of an enemy ahead of time
	/// </summary>
	class ActionAlert : Action
	{
		
		
		/// <summary>
		/// The warning mark drawn above the creature. It is created on the first update, not in the
		/// constructor.
		/// </summary>
		private XNACS1Rectangle emark;
		
		private int intervalCount;
		private int interval;
		/// <summary>
		/// Constructs an action alert
		/// </summary>
		public ActionAlert() {
			intervalCount = 0;
			// The creature is held for 15 update calls by default before the alert finishes.
			interval = 15;
		}
		/// <summary>
		/// Constructs an action alert
		/// </summary>
		/// <param name="newDuration">The new duration for the alert</param>
		public ActionAlert(int newDuration) {
			intervalCount = 0;
			interval = 15;
			duration = newDuration;
		}
		/// <summary>
		/// Constructs an action alert
		/// </summary>
		/// <param name="newDuration">The new duration for the alert</param>
		/// <param name="newInterval">The new interval for the alert</param>
		public ActionAlert(int newDuration, int newInterval) {
			intervalCount = 0;
			interval = newInterval;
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
			// The creature is frozen while the alert shows. Travel is re-enabled once the count
			// reaches the interval.
			boundingCircle.ShouldTravel = false;
			// Recreates the mark if it has dropped out of the draw set before the count is done,
			// so it stays visible for the whole alert.
			if (!CreatureGame.VisibleSet.IsInDrawSet(emark) && intervalCount < interval) {
				XNACS1Base.PlayACue("alert");
				// Placed 1.2 units above the creature's top edge.
				emark = new XNACS1Rectangle(new Vector2(texture.Center.X, texture.Center.Y + texture.Height * .5f + 1.2f), 0.7f, 2f, "emark");
				emark.AddToAutoDrawSet();
				CreatureGame.VisibleSet.AddToSet(emark);
				emark.TopOfAutoDrawSet();
				CreatureGame.VisibleSet.TopOfDrawSet(emark);
			} 
			intervalCount++;
			
			// Finishing depends only on the interval count. Duration is stored separately and not
			// checked here.
			if (intervalCount >= interval) {
				boundingCircle.ShouldTravel = true;
				CreatureGame.VisibleSet.RemoveFromSet(emark);
				finished = true;
			}
		}
		/// <summary>
		/// The interval of how often the flash occurs
		/// </summary>
		public int Interval {
			get {
				return interval;
			}
			set {
				interval = value;
			}
		}
		/// <summary>
		/// A function to remove textures to the visible set to display in the play field
		/// </summary>
		public override void removeTextures() {
			CreatureGame.VisibleSet.RemoveFromSet(emark);
		}
		/// <summary>
		/// A function to arrange textures after signs or other textures are displayed in the appropriate place in the play field
		/// </summary>
		/// <param name="texture">The texture of the creature the sign is placed above</param>
		public override void arrangeTextures(XNACS1Rectangle texture) {
			// The mark is re-centred above the moving texture and raised to the top again, so
			// later-drawn sprites don't cover it.
			emark.Center = new Vector2(texture.Center.X, texture.Center.Y + texture.Height * .5f + 1.2f);
			emark.TopOfAutoDrawSet();
			CreatureGame.VisibleSet.TopOfDrawSet(emark);
		}
	}
}
