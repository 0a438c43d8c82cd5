/*
 * Builds a fixed three-volley spread of pooled bullets aimed relative to a target, which the
 * inherited AttackPattern.update then fires frame by frame from the origin given at fire time.
 * Each frame holds four bullets set 90 degrees apart: one direction, its opposite, and both
 * perpendiculars. Later frames turn that cross further counterclockwise. The bullets are drawn
 * from the pool during construction, but AttackPattern.update shows them only when their frame
 * fires.
 */
using System;
using System.Linq;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CreatureInvaders
{
	/// <summary>
	/// AttackPattern4 is a circular shot attack
	/// </summary>
	class AttackPattern4 : AttackPattern
	{
		/// <summary>
		/// The origin here only sets the aim; where the bullets spawn comes from the origin later
		/// passed to update, added to each bullet's Origin.
		/// </summary>
		public AttackPattern4(Vector2 target, Vector2 origin, BulletType type) {
			
			this.BulletType = type;
			
			// For a target straight to the right this is 0, so frame 1 fires at 0, 180, 270 and 90
			// degrees.
			double angleRad = Math.Atan2(target.Y -origin.Y, target.X - origin.X);
			// Unlike vector2 and vector3, this is not a unit vector; its length is the distance to
			// the target.
			Vector2 vector1 = target - origin;
			// Swapping the components and negating the new Y rotates the vector 90 degrees
			// clockwise: (1,0) becomes (0,-1).
			Vector2 vector1p = new Vector2(vector1.Y, -vector1.X);
			// Frame 2 is turned 45 degrees counterclockwise from the aim, giving 45, 225, 135 and
			// 315 degrees in the example.
			double angle2Rad = angleRad + Math.PI/4;
			Vector2 vector2 = new Vector2((float)(Math.Cos(angle2Rad)), (float)Math.Sin(angle2Rad));
			Vector2 vector2p = new Vector2(vector2.Y, -vector2.X);
			// Frame 3 adds another 22.5 degrees, 67.5 degrees from the aim in total.
			double angle3Rad = angle2Rad + Math.PI/8;
			Vector2 vector3 = new Vector2((float)(Math.Cos(angle3Rad)), (float)Math.Sin(angle3Rad));
			Vector2 vector3p = new Vector2(vector3.Y, -vector3.X);
			
			// Update raises the counter to 1 before comparing it with the interval, so an interval
			// of 0 fires this frame on the first update.
			AttackFrame attackFrame1 = new AttackFrame(0);
			
			Bullet bullet1 = CreatureGame.BulletPool.GetItem();
			bullet1.Type = this.BulletType;
			bullet1.VelocityDirection = vector1;
			bullet1.Speed = 0.5f;
			bullet1.ShouldTravel = true;
			bullet1.Behavior = new MovementBehaviorCurveLeft(0.02f, 3, 0.9f, 0.0f, 0.03f);
			
			Bullet bullet1a = CreatureGame.BulletPool.GetItem();
			bullet1a.Type = this.BulletType;
			bullet1a.VelocityDirection = -vector1;
			bullet1a.Speed = 0.5f;
			bullet1a.ShouldTravel = true;
			bullet1a.Behavior = new MovementBehaviorCurveLeft(0.02f, 3, 0.9f, 0.0f, 0.03f);
			
			Bullet bullet1b = CreatureGame.BulletPool.GetItem();
			bullet1b.Type = this.BulletType;
			bullet1b.VelocityDirection = vector1p;
			bullet1b.Speed = 0.5f;
			bullet1b.ShouldTravel = true;
			bullet1b.Behavior = new MovementBehaviorCurveLeft(0.02f, 3, 0.9f, 0.0f, 0.03f);
			
			Bullet bullet1c = CreatureGame.BulletPool.GetItem();
			bullet1c.Type = this.BulletType;
			bullet1c.VelocityDirection = -vector1p;
			bullet1c.Speed = 0.5f;
			bullet1c.ShouldTravel = true;
			bullet1c.Behavior = new MovementBehaviorCurveLeft(0.02f, 3, 0.9f, 0.0f, 0.03f);
			
			attackFrame1.addBullet(bullet1);
			attackFrame1.addBullet(bullet1a);
			attackFrame1.addBullet(bullet1b);
			attackFrame1.addBullet(bullet1c);
			
			// An interval of 5 fires this frame on the fifth update after the previous frame.
			// Volleys therefore land on updates 1, 6 and 11, and the pattern reports Finished on
			// update 12.
			AttackFrame attackFrame2 = new AttackFrame(5);

			Bullet bullet2 = CreatureGame.BulletPool.GetItem();
			bullet2.Type = this.BulletType;
			bullet2.VelocityDirection = vector2;
			bullet2.Speed = 0.5f;
			bullet2.ShouldTravel = true;
			bullet2.Behavior = new MovementBehaviorCurveLeft(0.02f, 3, 0.9f, 0.0f, 0.03f);
			
			Bullet bullet2a = CreatureGame.BulletPool.GetItem();
			bullet2a.Type = this.BulletType;
			bullet2a.VelocityDirection = -vector2;
			bullet2a.Speed = 0.5f;
			bullet2a.ShouldTravel = true;
			bullet2a.Behavior = new MovementBehaviorCurveLeft(0.02f, 3, 0.9f, 0.0f, 0.03f);
			
			Bullet bullet2b = CreatureGame.BulletPool.GetItem();
			bullet2b.Type = this.BulletType;
			bullet2b.VelocityDirection = vector2p;
			bullet2b.Speed = 0.5f;
			bullet2b.ShouldTravel = true;
			bullet2b.Behavior = new MovementBehaviorCurveLeft(0.02f, 3, 0.9f, 0.0f, 0.03f);
			
			Bullet bullet2c = CreatureGame.BulletPool.GetItem();
			bullet2c.Type = this.BulletType;
			bullet2c.VelocityDirection = -vector2p;
			bullet2c.Speed = 0.5f;
			bullet2c.ShouldTravel = true;
			bullet2c.Behavior = new MovementBehaviorCurveLeft(0.02f, 3, 0.9f, 0.0f, 0.03f);
			
			attackFrame2.addBullet(bullet2);
			attackFrame2.addBullet(bullet2a);
			attackFrame2.addBullet(bullet2b);
			attackFrame2.addBullet(bullet2c);
			
			AttackFrame attackFrame3 = new AttackFrame(5);

			Bullet bullet3 = CreatureGame.BulletPool.GetItem();
			bullet3.Type = this.BulletType;
			bullet3.VelocityDirection = vector3;
			bullet3.Speed = 0.5f;
			bullet3.ShouldTravel = true;
			bullet3.Behavior = new MovementBehaviorCurveLeft(0.02f, 3, 0.9f, 0.0f, 0.03f);
			
			Bullet bullet3a = CreatureGame.BulletPool.GetItem();
			bullet3a.Type = this.BulletType;
			bullet3a.VelocityDirection = -vector3;
			bullet3a.Speed = 0.5f;
			bullet3a.ShouldTravel = true;
			bullet3a.Behavior = new MovementBehaviorCurveLeft(0.02f, 3, 0.9f, 0.0f, 0.03f);
			
			Bullet bullet3b = CreatureGame.BulletPool.GetItem();
			bullet3b.Type = this.BulletType;
			bullet3b.VelocityDirection = vector3p;
			bullet3b.Speed = 0.5f;
			bullet3b.ShouldTravel = true;
			bullet3b.Behavior = new MovementBehaviorCurveLeft(0.02f, 3, 0.9f, 0.0f, 0.03f);
			
			Bullet bullet3c = CreatureGame.BulletPool.GetItem();
			bullet3c.Type = this.BulletType;
			bullet3c.VelocityDirection = -vector3p;
			bullet3c.Speed = 0.5f;
			bullet3c.ShouldTravel = true;
			bullet3c.Behavior = new MovementBehaviorCurveLeft(0.02f, 3, 0.9f, 0.0f, 0.03f);
			
			attackFrame3.addBullet(bullet3);
			attackFrame3.addBullet(bullet3a);
			attackFrame3.addBullet(bullet3b);
			attackFrame3.addBullet(bullet3c);
			
			addFrame(attackFrame1);
			addFrame(attackFrame2);
			addFrame(attackFrame3);
			
			// Without this call the current frame stays null, and since looping is off, the first
			// update would mark the pattern finished without firing.
			start();
		}
		
		/// <summary>
		/// Creates an AttackPattern4
		/// </summary>
		/// <param name="target">The point the attack is aimed at</param>
		/// <param name="origin">The point the attack starts from</param>
		/// <param name="type">The bullet type of the attack</param>
		/// <returns>The new attack pattern</returns>
		public override AttackPattern create(Vector2 target, Vector2 origin, BulletType type) {
			// Returns a new aimed instance, so an existing AttackPattern4 can serve as a factory
			// through the virtual create.
			return new AttackPattern4(target, origin, type);
		}
	}
}
