using System.Collections.Generic;
using System.Linq;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CreatureInvaders
{
	/// <summary>
	/// An AttackPattern class allows a creature to shoot.  Somewhat like a macro for bullets.
	/// </summary>
	class AttackPattern
	{
		protected bool finished;
		protected int intervalCounter;
		
		/// <summary>
		/// Frames run in insertion order. currentFrame is null before start and after the last
		/// frame fires.
		/// </summary>
		protected LinkedList<AttackFrame> attackFrameList;
		protected LinkedListNode<AttackFrame> currentFrame;
		
		BulletType bulletType;
		
		protected bool doesLoop;
		
		/// <summary>
		/// A constructor for an attack pattern
		/// </summary>
		public AttackPattern() {
			attackFrameList = new LinkedList<AttackFrame>();
			intervalCounter = 0;
			finished = false;
			this.BulletType = BulletType.Hailstone;
			doesLoop = false;
		}
		
		public BulletType BulletType {
			get {
				return bulletType;
			}
			set {
				bulletType = value;
			}
		}
		
		/// <summary>
		/// Adds a frame to the attack pattern
		/// </summary>
		/// <param name="addFrame">The frame to be added</param>
		public void addFrame(AttackFrame addFrame) {
			attackFrameList.AddLast(addFrame);
		}
		/// <summary>
		/// Removes a frame from the attack pattern
		/// </summary>
		/// <param name="removeFrame">The frame to be removed</param>
		public void removeFrame(AttackFrame removeFrame) {
			attackFrameList.Remove(removeFrame);
		}
		/// <summary>
		/// Starts the AttackPattern
		/// </summary>
		public void start() {
			// Rewinds to the first frame. On an empty list, currentFrame stays null and the next
			// update finishes the pattern, unless it loops.
			currentFrame = attackFrameList.First;
			intervalCounter = 0;
			finished = false;
		}
		/// <summary>
		/// Takes the current frame and advances frames appropriately based on whether it is time to move onto the next attack frame.  The creation of the bullets is also done here.
		/// </summary>
		/// <param name="origin">Needed to generate bullets based on where the bullets originate</param>
		/// <param name="bulletList">Since bullets generate in this function, the list is sent to the function</param>
		public void update(Vector2 origin, List<Bullet> bulletList) {
			if (currentFrame != null) {
				intervalCounter++;
				// A frame fires once the counter reaches its Interval, so an Interval of 0 fires
				// on the first update. Frames at 0, 5 and 5 fire on updates 1, 6 and 11, and the
				// pattern finishes on update 12.
				if (intervalCounter >= currentFrame.Value.Interval) {
					intervalCounter = 0;
					
					List<Bullet> newBullets = currentFrame.Value.BulletList;
					
					currentFrame = currentFrame.Next;
					
					if (newBullets != null) {
						foreach (Bullet bullet in newBullets) {
							// Bullet origins are stored relative to the creature and are offset by
							// the current origin when fired.
							bullet.Origin = origin + bullet.Origin;
							bullet.Hit = false;
							bullet.Grazed = false;
							bulletList.Add(bullet);
							bullet.Show();
						}
					}
				}
			} else if (doesLoop) {
				// Rewinding fires nothing on this call. The first frame fires on a later update.
				currentFrame = attackFrameList.First;
			} else {
				finished = true;
			}
		}
		
		public bool DoesLoop {
			get {
				return doesLoop;
			}
			set {
				doesLoop = value;
			}
		}
		public bool Finished {
			get { 
				return finished;
			}
		}
		/// <summary>
		/// A prototype factory. The attack pattern hash can produce fresh instances of each
		/// subclass type.
		/// </summary>
		public virtual AttackPattern create(Vector2 target, Vector2 origin, BulletType type) {
			return new AttackPattern();
		}
	}
}
