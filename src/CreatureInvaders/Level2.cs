/*
 * Builds a level's enemy schedule in the constructor and drives its timing in Update. The
 * constructor creates 382 enemies through CreatureGame.EnemyHash.createIt and gives each one an
 * Interval from a running counter, tempInterval, which only grows, from 40 to 2023. Each enemy is
 * hidden, then appended to the inherited enemyList, so Interval values never decrease along the
 * list; currentEnemy is then pointed at the list head. Update advances the inherited
 * enemyGenerateCount. It holds the count after 991 until the passed-in list is empty, and stops it
 * at 2030, where an empty list marks the level finished. It then calls generateEnemies with that
 * same list.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;

using System.Collections.Generic;


namespace CreatureInvaders {

    /// <summary>
    /// Level subclass made almost entirely of data. The constructor fills the inherited enemyList
    /// and currentEnemy. Update only adjusts the inherited enemyGenerateCount and finished fields,
    /// then hands the update to generateEnemies.
    /// </summary>
    internal class Level2 : Level {
        /// <summary>
        /// The base constructor runs first with the background name, so the inherited enemyList
        /// exists before any AddLast below. Each enemy is configured fully and hidden before it is
        /// appended. Moving a group out of place would break the rising order of Interval values
        /// along the list, because tempInterval only increases between groups.
        /// </summary>
        public Level2(string background) : base(background) {
            // Running schedule value copied into every enemy's Interval. It starts at 40, and each
            // later group adds to it: 40 for the first three, 44 to 56 for the first loop, 60 for
            // the next three, 260 for the ten side enemies. The final enemy receives 2023.
            int tempInterval = 40;
            // Opening trio of type-1 enemies, all at Interval 40, entering on the top edge 95% of
            // the way across. With a window spanning X from 0 to 100, Origin is (95, Max.Y). They
            // move along (0, -1) at a random speed from 0.7 to 0.8. They differ only in the fifth
            // ActionCurveRight argument: 0.04, 0.06 and 0.02.
            Enemy tmpEnemy = CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy.ShouldTravel = true;
                    tmpEnemy.VelocityDirection = new Vector2(0.0f, -1.0f);
                    tmpEnemy.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                    tmpEnemy.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
                    tmpEnemy.Interval = tempInterval;
                    tmpEnemy.Idle = new LinkedList<Action>();
                    tmpEnemy.Idle.AddLast(new ActionCurveRight(0.0f, 0, int.MaxValue, 0.0f, 0.04f, int.MaxValue));
                    // The order of these two lines matters. CurrentIdleAction is read from
                    // Idle.First only after AddLast, because First of an empty LinkedList is null
                    // and reading Value from it would throw a NullReferenceException.
                    // CurrentAction then starts as that single idle action.
                    tmpEnemy.CurrentIdleAction = tmpEnemy.Idle.First;
                    tmpEnemy.CurrentAction = tmpEnemy.CurrentIdleAction.Value;
                    // Reaction distances of 3 and a FleeInterval of 600 are set. No
                    // PlayerReaction, BulletReaction or Alert is assigned to this trio here,
                    // unlike the type-6 enemies in the loop below.
                    tmpEnemy.PlayerReactionDistance = 3.0f;
                    tmpEnemy.BulletReactionDistance = 3.0f;
                    tmpEnemy.FleeInterval = 600;
                    // Each enemy is hidden before it joins enemyList, and every group in this
                    // constructor repeats this step before its AddLast.
                    tmpEnemy.Hide();
                    this.enemyList.AddLast(tmpEnemy);
                    // The same local is reused for the second and third enemies. Reassigning it
                    // does not change the enemy already stored in enemyList.
                    tmpEnemy = CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy.ShouldTravel = true;
                    tmpEnemy.VelocityDirection = new Vector2(0.0f, -1.0f);
                    tmpEnemy.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                    tmpEnemy.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
                    tmpEnemy.Interval = tempInterval;
                    tmpEnemy.Idle = new LinkedList<Action>();
                    tmpEnemy.Idle.AddLast(new ActionCurveRight(0.0f, 0, int.MaxValue, 0.0f, 0.06f, int.MaxValue));
                    tmpEnemy.CurrentIdleAction = tmpEnemy.Idle.First;
                    tmpEnemy.CurrentAction = tmpEnemy.CurrentIdleAction.Value;
                    tmpEnemy.PlayerReactionDistance = 3.0f;
                    tmpEnemy.BulletReactionDistance = 3.0f;
                    tmpEnemy.FleeInterval = 600;
                    tmpEnemy.Hide();
                    this.enemyList.AddLast(tmpEnemy);
                    tmpEnemy = CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy.ShouldTravel = true;
                    tmpEnemy.VelocityDirection = new Vector2(0.0f, -1.0f);
                    tmpEnemy.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                    tmpEnemy.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
                    tmpEnemy.Interval = tempInterval;
                    tmpEnemy.Idle = new LinkedList<Action>();
                    tmpEnemy.Idle.AddLast(new ActionCurveRight(0.0f, 0, int.MaxValue, 0.0f, 0.02f, int.MaxValue));
                    tmpEnemy.CurrentIdleAction = tmpEnemy.Idle.First;
                    tmpEnemy.CurrentAction = tmpEnemy.CurrentIdleAction.Value;
                    tmpEnemy.PlayerReactionDistance = 3.0f;
                    tmpEnemy.BulletReactionDistance = 3.0f;
                    tmpEnemy.FleeInterval = 600;
                    tmpEnemy.Hide();
                    this.enemyList.AddLast(tmpEnemy);
                    // 40 + 4 = 44, the Interval of the first wave in the loop below.
                    tempInterval+=4;

            // Seven waves of three type-6 enemies, 21 in all, from the same top-right entry point
            // used above. Wave i uses Interval 44 + 2i, so 44, 46, and so on up to 56. Its
            // reaction distance is 2 + i, so the waves react from 2 up to 8 units away. After the
            // last wave, tempInterval is 58.
            for(int i=0;i<7;i++){
                Enemy tmpEnemy1 = CreatureGame.EnemyHash.createIt(6);
                    tmpEnemy1.ShouldTravel = true;
                    tmpEnemy1.VelocityDirection = new Vector2(0.0f, -1.0f);
                    // Each enemy draws its own speed, so enemies in the same wave drift apart
                    // while moving along the same (0, -1) direction.
                    tmpEnemy1.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                    tmpEnemy1.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
                    tmpEnemy1.Interval = tempInterval;
                    tmpEnemy1.Idle = new LinkedList<Action>();
                    tmpEnemy1.Idle.AddLast(new ActionCurveRight(0.0f, 0, int.MaxValue, 0.0f, 0.04f, int.MaxValue));
                    tmpEnemy1.CurrentIdleAction = tmpEnemy1.Idle.First;
                    tmpEnemy1.CurrentAction = tmpEnemy1.CurrentIdleAction.Value;
                    // These enemies get flee reactions to both the player and bullets (ActionFlee
                    // with 0.5f) plus an ActionAlert, unlike the opening trio. No FleeInterval is
                    // set for them here.
                    tmpEnemy1.PlayerReaction = new ActionFlee(0.5f);
                    tmpEnemy1.BulletReaction = new ActionFlee(0.5f);
                    tmpEnemy1.Alert = new ActionAlert();
                    // With i from 0 to 6, this runs from 2 to 8, so later waves react from farther
                    // away.
                    tmpEnemy1.PlayerReactionDistance = 2 + i;
                    tmpEnemy1.BulletReactionDistance = 2 + i;
                    tmpEnemy1.Hide();
                    this.enemyList.AddLast(tmpEnemy1);
                Enemy tmpEnemy2 = CreatureGame.EnemyHash.createIt(6);
                    tmpEnemy2.ShouldTravel = true;
                    tmpEnemy2.VelocityDirection = new Vector2(0.0f, -1.0f);
                    tmpEnemy2.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                    tmpEnemy2.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
                    tmpEnemy2.Interval = tempInterval;
                    tmpEnemy2.Idle = new LinkedList<Action>();
                    tmpEnemy2.Idle.AddLast(new ActionCurveRight(0.0f, 0, int.MaxValue, 0.0f, 0.06f, int.MaxValue));
                    tmpEnemy2.CurrentIdleAction = tmpEnemy2.Idle.First;
                    tmpEnemy2.CurrentAction = tmpEnemy2.CurrentIdleAction.Value;
                    tmpEnemy2.PlayerReaction = new ActionFlee(0.5f);
                    tmpEnemy2.BulletReaction = new ActionFlee(0.5f);
                    tmpEnemy2.Alert = new ActionAlert();
                    tmpEnemy2.PlayerReactionDistance = 2 + i;
                    tmpEnemy2.BulletReactionDistance = 2 + i;
                    tmpEnemy2.Hide();
                    this.enemyList.AddLast(tmpEnemy2);
                Enemy tmpEnemy3 = CreatureGame.EnemyHash.createIt(6);
                    tmpEnemy3.ShouldTravel = true;
                    tmpEnemy3.VelocityDirection = new Vector2(0.0f, -1.0f);
                    tmpEnemy3.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                    tmpEnemy3.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
                    tmpEnemy3.Interval = tempInterval;
                    tmpEnemy3.Idle = new LinkedList<Action>();
                    tmpEnemy3.Idle.AddLast(new ActionCurveRight(0.0f, 0, int.MaxValue, 0.0f, 0.02f, int.MaxValue));
                    tmpEnemy3.CurrentIdleAction = tmpEnemy3.Idle.First;
                    tmpEnemy3.CurrentAction = tmpEnemy3.CurrentIdleAction.Value;
                    tmpEnemy3.PlayerReaction = new ActionFlee(0.5f);
                    tmpEnemy3.BulletReaction = new ActionFlee(0.5f);
                    tmpEnemy3.Alert = new ActionAlert();
                    tmpEnemy3.PlayerReactionDistance = 2 + i;
                    tmpEnemy3.BulletReactionDistance = 2 + i;
                    tmpEnemy3.Hide();
                    this.enemyList.AddLast(tmpEnemy3);
                    // Advances the schedule by 2 per wave, after all three enemies of the wave
                    // have read the current value.
                    tempInterval+=2;
            }

            // 58 + 2 = 60. The closing trio below shares Interval 60 and copies the opening trio's
            // setup, including the curve values 0.04, 0.06 and 0.02.
            tempInterval+=2;
                    Enemy tmpEnemy4 = CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy4.ShouldTravel = true;
                    tmpEnemy4.VelocityDirection = new Vector2(0.0f, -1.0f);
                    tmpEnemy4.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                    tmpEnemy4.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
                    tmpEnemy4.Interval = tempInterval;
                    tmpEnemy4.Idle = new LinkedList<Action>();
                    tmpEnemy4.Idle.AddLast(new ActionCurveRight(0.0f, 0, int.MaxValue, 0.0f, 0.04f, int.MaxValue));
                    tmpEnemy4.CurrentIdleAction = tmpEnemy4.Idle.First;
                    tmpEnemy4.CurrentAction = tmpEnemy4.CurrentIdleAction.Value;
                    tmpEnemy4.PlayerReactionDistance = 3.0f;
                    tmpEnemy4.BulletReactionDistance = 3.0f;
                    tmpEnemy4.FleeInterval = 600;
                    tmpEnemy4.Hide();
                    this.enemyList.AddLast(tmpEnemy4);
                    Enemy tmpEnemy5 = CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy5.ShouldTravel = true;
                    tmpEnemy5.VelocityDirection = new Vector2(0.0f, -1.0f);
                    tmpEnemy5.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                    tmpEnemy5.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
                    tmpEnemy5.Interval = tempInterval;
                    tmpEnemy5.Idle = new LinkedList<Action>();
                    tmpEnemy5.Idle.AddLast(new ActionCurveRight(0.0f, 0, int.MaxValue, 0.0f, 0.06f, int.MaxValue));
                    tmpEnemy5.CurrentIdleAction = tmpEnemy5.Idle.First;
                    tmpEnemy5.CurrentAction = tmpEnemy5.CurrentIdleAction.Value;
                    tmpEnemy5.PlayerReactionDistance = 3.0f;
                    tmpEnemy5.BulletReactionDistance = 3.0f;
                    tmpEnemy5.FleeInterval = 600;
                    tmpEnemy5.Hide();
                    this.enemyList.AddLast(tmpEnemy5);
                    Enemy tmpEnemy6 = CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy6.ShouldTravel = true;
                    tmpEnemy6.VelocityDirection = new Vector2(0.0f, -1.0f);
                    tmpEnemy6.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                    tmpEnemy6.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
                    tmpEnemy6.Interval = tempInterval;
                    tmpEnemy6.Idle = new LinkedList<Action>();
                    tmpEnemy6.Idle.AddLast(new ActionCurveRight(0.0f, 0, int.MaxValue, 0.0f, 0.02f, int.MaxValue));
                    tmpEnemy6.CurrentIdleAction = tmpEnemy6.Idle.First;
                    tmpEnemy6.CurrentAction = tmpEnemy6.CurrentIdleAction.Value;
                    tmpEnemy6.PlayerReactionDistance = 3.0f;
                    tmpEnemy6.BulletReactionDistance = 3.0f;
                    tmpEnemy6.FleeInterval = 600;
                    tmpEnemy6.Hide();
                    this.enemyList.AddLast(tmpEnemy6);

                    // 60 + 200 = 260, the Interval shared by all ten side enemies below.
                    tempInterval+=200; 
                    // Ten spawn points at random heights between 10% and 70% of the window height.
                    // origin1 to origin5 sit on the left edge and origin6 to origin10 on the right
                    // edge. With Min.Y 0 and Max.Y 100, a RandomFloat of 0.4 gives a height of 40.
                    // They are kept in locals because the follower loop after this group reuses
                    // them.
                    Vector2 origin1 = new Vector2(CreatureGame.PlayWindow.Min.X,CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
                    Vector2 origin2 = new Vector2(CreatureGame.PlayWindow.Min.X,CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
                    Vector2 origin3 = new Vector2(CreatureGame.PlayWindow.Min.X,CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
                    Vector2 origin4 = new Vector2(CreatureGame.PlayWindow.Min.X,CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
                    Vector2 origin5 = new Vector2(CreatureGame.PlayWindow.Min.X,CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
                    Vector2 origin6 = new Vector2(CreatureGame.PlayWindow.Max.X,CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
                    Vector2 origin7 = new Vector2(CreatureGame.PlayWindow.Max.X,CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
                    Vector2 origin8 = new Vector2(CreatureGame.PlayWindow.Max.X,CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
                    Vector2 origin9 = new Vector2(CreatureGame.PlayWindow.Max.X,CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
                    Vector2 origin10 = new Vector2(CreatureGame.PlayWindow.Max.X,CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f)); 
                    // Left-edge group: five type-3 enemies at origin1 to origin5. Each heads along
                    // (1, 0.7), up and to the right, at a fixed speed of 0.4.
                    Enemy tmpEnemy7 = CreatureGame.EnemyHash.createIt(3);
                    tmpEnemy7.ShouldTravel = true;
                    tmpEnemy7.VelocityDirection = new Vector2(1f, 0.7f);
                    tmpEnemy7.Speed = 0.4f;
                    tmpEnemy7.Origin = origin1;
                    tmpEnemy7.Interval = tempInterval;
                    tmpEnemy7.Idle = new LinkedList<Action>();
                    // ActionAttackMoving wraps a MovementBehaviorStraight whose two 0.4 values
                    // equal Speed and whose direction equals VelocityDirection. These must be
                    // changed together to keep the travel settings and the movement behaviour in
                    // agreement.
                    tmpEnemy7.Idle.AddLast(new ActionAttackMoving(new MovementBehaviorStraight(0.0f, 0, 0.4f, 0.4f, new Vector2(1.0f, 0.7f))));
                    tmpEnemy7.CurrentIdleAction = tmpEnemy7.Idle.First;
                    tmpEnemy7.CurrentAction = tmpEnemy7.CurrentIdleAction.Value;
                    tmpEnemy7.PlayerReactionDistance = 3.0f;
                    tmpEnemy7.BulletReactionDistance = 3.0f;
                    tmpEnemy7.FleeInterval = 600;
                    tmpEnemy7.Hide();
                    this.enemyList.AddLast(tmpEnemy7);
                    Enemy tmpEnemy8 = CreatureGame.EnemyHash.createIt(3);
                    tmpEnemy8.ShouldTravel = true;
                    tmpEnemy8.VelocityDirection = new Vector2(1f, 0.7f);
                    tmpEnemy8.Speed = 0.4f;
                    tmpEnemy8.Origin = origin2;
                    tmpEnemy8.Interval = tempInterval;
                    tmpEnemy8.Idle = new LinkedList<Action>();
                    tmpEnemy8.Idle.AddLast(new ActionAttackMoving(new MovementBehaviorStraight(0.0f, 0, 0.4f, 0.4f, new Vector2(1.0f, 0.7f))));
                    tmpEnemy8.CurrentIdleAction = tmpEnemy8.Idle.First;
                    tmpEnemy8.CurrentAction = tmpEnemy8.CurrentIdleAction.Value;
                    tmpEnemy8.PlayerReactionDistance = 3.0f;
                    tmpEnemy8.BulletReactionDistance = 3.0f;
                    tmpEnemy8.FleeInterval = 600;
                    tmpEnemy8.Hide();
                    this.enemyList.AddLast(tmpEnemy8);
                    Enemy tmpEnemy9 = CreatureGame.EnemyHash.createIt(3);
                    tmpEnemy9.ShouldTravel = true;
                    tmpEnemy9.VelocityDirection = new Vector2(1f, 0.7f);
                    tmpEnemy9.Speed = 0.4f;
                    tmpEnemy9.Origin = origin3;
                    tmpEnemy9.Interval = tempInterval;
                    tmpEnemy9.Idle = new LinkedList<Action>();
                    tmpEnemy9.Idle.AddLast(new ActionAttackMoving(new MovementBehaviorStraight(0.0f, 0, 0.4f, 0.4f, new Vector2(1.0f, 0.7f))));
                    tmpEnemy9.CurrentIdleAction = tmpEnemy9.Idle.First;
                    tmpEnemy9.CurrentAction = tmpEnemy9.CurrentIdleAction.Value;
                    tmpEnemy9.PlayerReactionDistance = 3.0f;
                    tmpEnemy9.BulletReactionDistance = 3.0f;
                    tmpEnemy9.FleeInterval = 600;
                    tmpEnemy9.Hide();
                    this.enemyList.AddLast(tmpEnemy9);
                    Enemy tmpEnemy10 = CreatureGame.EnemyHash.createIt(3);
                    tmpEnemy10.ShouldTravel = true;
                    tmpEnemy10.VelocityDirection = new Vector2(1f, 0.7f);
                    tmpEnemy10.Speed = 0.4f;
                    tmpEnemy10.Origin = origin4;
                    tmpEnemy10.Interval = tempInterval;
                    tmpEnemy10.Idle = new LinkedList<Action>();
                    tmpEnemy10.Idle.AddLast(new ActionAttackMoving(new MovementBehaviorStraight(0.0f, 0, 0.4f, 0.4f, new Vector2(1.0f, 0.7f))));
                    tmpEnemy10.CurrentIdleAction = tmpEnemy10.Idle.First;
                    tmpEnemy10.CurrentAction = tmpEnemy10.CurrentIdleAction.Value;
                    tmpEnemy10.PlayerReactionDistance = 3.0f;
                    tmpEnemy10.BulletReactionDistance = 3.0f;
                    tmpEnemy10.FleeInterval = 600;
                    tmpEnemy10.Hide();
                    this.enemyList.AddLast(tmpEnemy10);
                    Enemy tmpEnemy11 = CreatureGame.EnemyHash.createIt(3);
                    tmpEnemy11.ShouldTravel = true;
                    tmpEnemy11.VelocityDirection = new Vector2(1f, 0.7f);
                    tmpEnemy11.Speed = 0.4f;
                    tmpEnemy11.Origin = origin5;
                    tmpEnemy11.Interval = tempInterval;
                    tmpEnemy11.Idle = new LinkedList<Action>();
                    tmpEnemy11.Idle.AddLast(new ActionAttackMoving(new MovementBehaviorStraight(0.0f, 0, 0.4f, 0.4f, new Vector2(1.0f, 0.7f))));
                    tmpEnemy11.CurrentIdleAction = tmpEnemy11.Idle.First;
                    tmpEnemy11.CurrentAction = tmpEnemy11.CurrentIdleAction.Value;
                    tmpEnemy11.PlayerReactionDistance = 3.0f;
                    tmpEnemy11.BulletReactionDistance = 3.0f;
                    tmpEnemy11.FleeInterval = 600;
                    tmpEnemy11.Hide();
                    this.enemyList.AddLast(tmpEnemy11);
                    // Right-edge mirror: five type-1 enemies at origin6 to origin10 with the X
                    // component flipped to -1. They head up and to the left at the same 0.4 speed,
                    // with a matching flipped straight movement.
                    Enemy tmpEnemy12 = CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy12.ShouldTravel = true;
                    tmpEnemy12.VelocityDirection = new Vector2(-1f, 0.7f);
                    tmpEnemy12.Speed = 0.4f;
                    tmpEnemy12.Origin = origin6;
                    tmpEnemy12.Interval = tempInterval;
                    tmpEnemy12.Idle = new LinkedList<Action>();
                    tmpEnemy12.Idle.AddLast(new ActionAttackMoving(new MovementBehaviorStraight(0.0f, 0, 0.4f, 0.4f, new Vector2(-1f, 0.7f))));
                    tmpEnemy12.CurrentIdleAction = tmpEnemy12.Idle.First;
                    tmpEnemy12.CurrentAction = tmpEnemy12.CurrentIdleAction.Value;
                    tmpEnemy12.PlayerReactionDistance = 3.0f;
                    tmpEnemy12.BulletReactionDistance = 3.0f;
                    tmpEnemy12.FleeInterval = 600;
                    tmpEnemy12.Hide();
                    this.enemyList.AddLast(tmpEnemy12);
                    Enemy tmpEnemy13 = CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy13.ShouldTravel = true;
                    tmpEnemy13.VelocityDirection = new Vector2(-1f, 0.7f);
                    tmpEnemy13.Speed = 0.4f;
                    tmpEnemy13.Origin = origin7;
                    tmpEnemy13.Interval = tempInterval;
                    tmpEnemy13.Idle = new LinkedList<Action>();
                    tmpEnemy13.Idle.AddLast(new ActionAttackMoving(new MovementBehaviorStraight(0.0f, 0, 0.4f, 0.4f, new Vector2(-1f, 0.7f))));
                    tmpEnemy13.CurrentIdleAction = tmpEnemy13.Idle.First;
                    tmpEnemy13.CurrentAction = tmpEnemy13.CurrentIdleAction.Value;
                    tmpEnemy13.PlayerReactionDistance = 3.0f;
                    tmpEnemy13.BulletReactionDistance = 3.0f;
                    tmpEnemy13.FleeInterval = 600;
                    tmpEnemy13.Hide();
                    this.enemyList.AddLast(tmpEnemy13);
                    Enemy tmpEnemy14 = CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy14.ShouldTravel = true;
                    tmpEnemy14.VelocityDirection = new Vector2(-1f, 0.7f);
                    tmpEnemy14.Speed = 0.4f;
                    tmpEnemy14.Origin = origin8;
                    tmpEnemy14.Interval = tempInterval;
                    tmpEnemy14.Idle = new LinkedList<Action>();
                    tmpEnemy14.Idle.AddLast(new ActionAttackMoving(new MovementBehaviorStraight(0.0f, 0, 0.4f, 0.4f, new Vector2(-1f, 0.7f))));
                    tmpEnemy14.CurrentIdleAction = tmpEnemy14.Idle.First;
                    tmpEnemy14.CurrentAction = tmpEnemy14.CurrentIdleAction.Value;
                    tmpEnemy14.PlayerReactionDistance = 3.0f;
                    tmpEnemy14.BulletReactionDistance = 3.0f;
                    tmpEnemy14.FleeInterval = 600;
                    tmpEnemy14.Hide();
                    this.enemyList.AddLast(tmpEnemy14);
                    Enemy tmpEnemy15 = CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy15.ShouldTravel = true;
                    tmpEnemy15.VelocityDirection = new Vector2(-1f, 0.7f);
                    tmpEnemy15.Speed = 0.4f;
                    tmpEnemy15.Origin = origin9;
                    tmpEnemy15.Interval = tempInterval;
                    tmpEnemy15.Idle = new LinkedList<Action>();
                    tmpEnemy15.Idle.AddLast(new ActionAttackMoving(new MovementBehaviorStraight(0.0f, 0, 0.4f, 0.4f, new Vector2(-1f, 0.7f))));
                    tmpEnemy15.CurrentIdleAction = tmpEnemy15.Idle.First;
                    tmpEnemy15.CurrentAction = tmpEnemy15.CurrentIdleAction.Value;
                    tmpEnemy15.PlayerReactionDistance = 3.0f;
                    tmpEnemy15.BulletReactionDistance = 3.0f;
                    tmpEnemy15.FleeInterval = 600;
                    tmpEnemy15.Hide();
                    this.enemyList.AddLast(tmpEnemy15);
                    Enemy tmpEnemy16 = CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy16.ShouldTravel = true;
                    tmpEnemy16.VelocityDirection = new Vector2(-1f, 0.7f);
                    tmpEnemy16.Speed = 0.4f;
                    tmpEnemy16.Origin = origin10;
                    tmpEnemy16.Interval = tempInterval;
                    tmpEnemy16.Idle = new LinkedList<Action>();
                    tmpEnemy16.Idle.AddLast(new ActionAttackMoving(new MovementBehaviorStraight(0.0f, 0, 0.4f, 0.4f, new Vector2(-1f, 0.7f))));
                    tmpEnemy16.CurrentIdleAction = tmpEnemy16.Idle.First;
                    tmpEnemy16.CurrentAction = tmpEnemy16.CurrentIdleAction.Value;
                    tmpEnemy16.PlayerReactionDistance = 3.0f;
                    tmpEnemy16.BulletReactionDistance = 3.0f;
                    tmpEnemy16.FleeInterval = 600;
                    tmpEnemy16.Hide();
                    this.enemyList.AddLast(tmpEnemy16);
                
                    // 260 + 7 = 267. The followers below start seven steps after the ten enemies
                    // whose spawn points they reuse.
                    tempInterval+=7;

            // Seven waves of ten type-6 followers, 70 in all, one per spawn point, so each wave
            // retraces the ten paths above. Wave i uses Interval 267 + 2i, from 267 to 279. Their
            // speed is random in 0.35 to 0.4, never above the 0.4 of the leaders. They idle with
            // ActionRunStraight along the same direction and flee at reaction distance 2 + i.
            for(int i=0;i<7;i++){
                Enemy tmpEnemy17 = CreatureGame.EnemyHash.createIt(6);
                    tmpEnemy17.ShouldTravel = true;
                    tmpEnemy17.VelocityDirection = new Vector2(1f, 0.7f);
                    tmpEnemy17.Speed = XNACS1Base.RandomFloat(0.35f,0.4f);
                    tmpEnemy17.Origin = origin1;
                    tmpEnemy17.Interval = tempInterval;
                    tmpEnemy17.Idle = new LinkedList<Action>();
                    // The run direction repeats VelocityDirection, so the idle movement and the
                    // travel direction agree for each follower.
                    tmpEnemy17.Idle.AddLast(new ActionRunStraight(0.0f, 0, new Vector2(1f, 0.7f)));
                    tmpEnemy17.CurrentIdleAction = tmpEnemy17.Idle.First;
                    tmpEnemy17.CurrentAction = tmpEnemy17.CurrentIdleAction.Value;
                    tmpEnemy17.PlayerReaction = new ActionFlee(0.5f);
                    tmpEnemy17.BulletReaction = new ActionFlee(0.5f);
                    tmpEnemy17.Alert = new ActionAlert();
                    tmpEnemy17.PlayerReactionDistance = 2 + i;
                    tmpEnemy17.BulletReactionDistance = 2 + i;
                    tmpEnemy17.Hide();
                    this.enemyList.AddLast(tmpEnemy17);
                Enemy tmpEnemy18 = CreatureGame.EnemyHash.createIt(6);
                    tmpEnemy18.ShouldTravel = true;
                    tmpEnemy18.VelocityDirection = new Vector2(1f, 0.7f);
                    tmpEnemy18.Speed = XNACS1Base.RandomFloat(0.35f,0.4f);
                    tmpEnemy18.Origin = origin2;
                    tmpEnemy18.Interval = tempInterval;
                    tmpEnemy18.Idle = new LinkedList<Action>();
                    tmpEnemy18.Idle.AddLast(new ActionRunStraight(0.0f, 0, new Vector2(1f, 0.7f)));
                    tmpEnemy18.CurrentIdleAction = tmpEnemy18.Idle.First;
                    tmpEnemy18.CurrentAction = tmpEnemy18.CurrentIdleAction.Value;
                    tmpEnemy18.PlayerReaction = new ActionFlee(0.5f);
                    tmpEnemy18.BulletReaction = new ActionFlee(0.5f);
                    tmpEnemy18.Alert = new ActionAlert();
                    tmpEnemy18.PlayerReactionDistance = 2 + i;
                    tmpEnemy18.BulletReactionDistance = 2 + i;
                    tmpEnemy18.Hide();
                    this.enemyList.AddLast(tmpEnemy18);
                Enemy tmpEnemy19 = CreatureGame.EnemyHash.createIt(6);
                    tmpEnemy19.ShouldTravel = true;
                    tmpEnemy19.VelocityDirection = new Vector2(1f, 0.7f);
                    tmpEnemy19.Speed = XNACS1Base.RandomFloat(0.35f,0.4f);
                    tmpEnemy19.Origin = origin3;
                    tmpEnemy19.Interval = tempInterval;
                    tmpEnemy19.Idle = new LinkedList<Action>();
                    tmpEnemy19.Idle.AddLast(new ActionRunStraight(0.0f, 0, new Vector2(1f, 0.7f)));
                    tmpEnemy19.CurrentIdleAction = tmpEnemy19.Idle.First;
                    tmpEnemy19.CurrentAction = tmpEnemy19.CurrentIdleAction.Value;
                    tmpEnemy19.PlayerReaction = new ActionFlee(0.5f);
                    tmpEnemy19.BulletReaction = new ActionFlee(0.5f);
                    tmpEnemy19.Alert = new ActionAlert();
                    tmpEnemy19.PlayerReactionDistance = 2 + i;
                    tmpEnemy19.BulletReactionDistance = 2 + i;
                    tmpEnemy19.Hide();
                    this.enemyList.AddLast(tmpEnemy19);
                Enemy tmpEnemy20 = CreatureGame.EnemyHash.createIt(6);
                    tmpEnemy20.ShouldTravel = true;
                    tmpEnemy20.VelocityDirection = new Vector2(1f, 0.7f);
                    tmpEnemy20.Speed = XNACS1Base.RandomFloat(0.35f,0.4f);
                    tmpEnemy20.Origin = origin4;
                    tmpEnemy20.Interval = tempInterval;
                    tmpEnemy20.Idle = new LinkedList<Action>();
                    tmpEnemy20.Idle.AddLast(new ActionRunStraight(0.0f, 0, new Vector2(1f, 0.7f)));
                    tmpEnemy20.CurrentIdleAction = tmpEnemy20.Idle.First;
                    tmpEnemy20.CurrentAction = tmpEnemy20.CurrentIdleAction.Value;
                    tmpEnemy20.PlayerReaction = new ActionFlee(0.5f);
                    tmpEnemy20.BulletReaction = new ActionFlee(0.5f);
                    tmpEnemy20.Alert = new ActionAlert();
                    tmpEnemy20.PlayerReactionDistance = 2 + i;
                    tmpEnemy20.BulletReactionDistance = 2 + i;
                    tmpEnemy20.Hide();
                    this.enemyList.AddLast(tmpEnemy20);
                Enemy tmpEnemy21 = CreatureGame.EnemyHash.createIt(6);
                    tmpEnemy21.ShouldTravel = true;
                    tmpEnemy21.VelocityDirection = new Vector2(1f, 0.7f);
                    tmpEnemy21.Speed = XNACS1Base.RandomFloat(0.35f,0.4f);
                    tmpEnemy21.Origin = origin5;
                    tmpEnemy21.Interval = tempInterval;
                    tmpEnemy21.Idle = new LinkedList<Action>();
                    tmpEnemy21.Idle.AddLast(new ActionRunStraight(0.0f, 0, new Vector2(1f, 0.7f)));
                    tmpEnemy21.CurrentIdleAction = tmpEnemy21.Idle.First;
                    tmpEnemy21.CurrentAction = tmpEnemy21.CurrentIdleAction.Value;
                    tmpEnemy21.PlayerReaction = new ActionFlee(0.5f);
                    tmpEnemy21.BulletReaction = new ActionFlee(0.5f);
                    tmpEnemy21.Alert = new ActionAlert();
                    tmpEnemy21.PlayerReactionDistance = 2 + i;
                    tmpEnemy21.BulletReactionDistance = 2 + i;
                    tmpEnemy21.Hide();
                    this.enemyList.AddLast(tmpEnemy21);
                // The five right-edge followers use (-1, 0.7), the same direction as the
                // right-edge leaders from origin6 to origin10.
                Enemy tmpEnemy22 = CreatureGame.EnemyHash.createIt(6);
                    tmpEnemy22.ShouldTravel = true;
                    tmpEnemy22.VelocityDirection = new Vector2(-1f, 0.7f);
                    tmpEnemy22.Speed = XNACS1Base.RandomFloat(0.35f,0.4f);
                    tmpEnemy22.Origin = origin6;
                    tmpEnemy22.Interval = tempInterval;
                    tmpEnemy22.Idle = new LinkedList<Action>();
                    tmpEnemy22.Idle.AddLast(new ActionRunStraight(0.0f, 0, new Vector2(-1f, 0.7f)));
                    tmpEnemy22.CurrentIdleAction = tmpEnemy22.Idle.First;
                    tmpEnemy22.CurrentAction = tmpEnemy22.CurrentIdleAction.Value;
                    tmpEnemy22.PlayerReaction = new ActionFlee(0.5f);
                    tmpEnemy22.BulletReaction = new ActionFlee(0.5f);
                    tmpEnemy22.Alert = new ActionAlert();
                    tmpEnemy22.PlayerReactionDistance = 2 + i;
                    tmpEnemy22.BulletReactionDistance = 2 + i;
                    tmpEnemy22.Hide();
                    this.enemyList.AddLast(tmpEnemy22);
                Enemy tmpEnemy23 = CreatureGame.EnemyHash.createIt(6);
                    tmpEnemy23.ShouldTravel = true;
                    tmpEnemy23.VelocityDirection = new Vector2(-1f, 0.7f);
                    tmpEnemy23.Speed = XNACS1Base.RandomFloat(0.35f,0.4f);
                    tmpEnemy23.Origin = origin7;
                    tmpEnemy23.Interval = tempInterval;
                    tmpEnemy23.Idle = new LinkedList<Action>();
                    tmpEnemy23.Idle.AddLast(new ActionRunStraight(0.0f, 0, new Vector2(-1f, 0.7f)));
                    tmpEnemy23.CurrentIdleAction = tmpEnemy23.Idle.First;
                    tmpEnemy23.CurrentAction = tmpEnemy23.CurrentIdleAction.Value;
                    tmpEnemy23.PlayerReaction = new ActionFlee(0.5f);
                    tmpEnemy23.BulletReaction = new ActionFlee(0.5f);
                    tmpEnemy23.Alert = new ActionAlert();
                    tmpEnemy23.PlayerReactionDistance = 2 + i;
                    tmpEnemy23.BulletReactionDistance = 2 + i;
                    tmpEnemy23.Hide();
                    this.enemyList.AddLast(tmpEnemy23);
                Enemy tmpEnemy24 = CreatureGame.EnemyHash.createIt(6);
                    tmpEnemy24.ShouldTravel = true;
                    tmpEnemy24.VelocityDirection = new Vector2(-1f, 0.7f);
                    tmpEnemy24.Speed = XNACS1Base.RandomFloat(0.35f,0.4f);
                    tmpEnemy24.Origin = origin8;
                    tmpEnemy24.Interval = tempInterval;
                    tmpEnemy24.Idle = new LinkedList<Action>();
                    tmpEnemy24.Idle.AddLast(new ActionRunStraight(0.0f, 0, new Vector2(-1f, 0.7f)));
                    tmpEnemy24.CurrentIdleAction = tmpEnemy24.Idle.First;
                    tmpEnemy24.CurrentAction = tmpEnemy24.CurrentIdleAction.Value;
                    tmpEnemy24.PlayerReaction = new ActionFlee(0.5f);
                    tmpEnemy24.BulletReaction = new ActionFlee(0.5f);
                    tmpEnemy24.Alert = new ActionAlert();
                    tmpEnemy24.PlayerReactionDistance = 2 + i;
                    tmpEnemy24.BulletReactionDistance = 2 + i;
                    tmpEnemy24.Hide();
                    this.enemyList.AddLast(tmpEnemy24);
                Enemy tmpEnemy25 = CreatureGame.EnemyHash.createIt(6);
                    tmpEnemy25.ShouldTravel = true;
                    tmpEnemy25.VelocityDirection = new Vector2(-1f, 0.7f);
                    tmpEnemy25.Speed = XNACS1Base.RandomFloat(0.35f,0.4f);
                    tmpEnemy25.Origin = origin9;
                    tmpEnemy25.Interval = tempInterval;
                    tmpEnemy25.Idle = new LinkedList<Action>();
                    tmpEnemy25.Idle.AddLast(new ActionRunStraight(0.0f, 0, new Vector2(-1f, 0.7f)));
                    tmpEnemy25.CurrentIdleAction = tmpEnemy25.Idle.First;
                    tmpEnemy25.CurrentAction = tmpEnemy25.CurrentIdleAction.Value;
                    tmpEnemy25.PlayerReaction = new ActionFlee(0.5f);
                    tmpEnemy25.BulletReaction = new ActionFlee(0.5f);
                    tmpEnemy25.Alert = new ActionAlert();
                    tmpEnemy25.PlayerReactionDistance = 2 + i;
                    tmpEnemy25.BulletReactionDistance = 2 + i;
                    tmpEnemy25.Hide();
                    this.enemyList.AddLast(tmpEnemy25);
                Enemy tmpEnemy26 = CreatureGame.EnemyHash.createIt(6);
                    tmpEnemy26.ShouldTravel = true;
                    tmpEnemy26.VelocityDirection = new Vector2(-1f, 0.7f);
                    tmpEnemy26.Speed = XNACS1Base.RandomFloat(0.35f,0.4f);
                    tmpEnemy26.Origin = origin10;
                    tmpEnemy26.Interval = tempInterval;
                    tmpEnemy26.Idle = new LinkedList<Action>();
                    tmpEnemy26.Idle.AddLast(new ActionRunStraight(0.0f, 0, new Vector2(-1f, 0.7f)));
                    tmpEnemy26.CurrentIdleAction = tmpEnemy26.Idle.First;
                    tmpEnemy26.CurrentAction = tmpEnemy26.CurrentIdleAction.Value;
                    tmpEnemy26.PlayerReaction = new ActionFlee(0.5f);
                    tmpEnemy26.BulletReaction = new ActionFlee(0.5f);
                    tmpEnemy26.Alert = new ActionAlert();
                    tmpEnemy26.PlayerReactionDistance = 2 + i;
                    tmpEnemy26.BulletReactionDistance = 2 + i;
                    tmpEnemy26.Hide();
                    this.enemyList.AddLast(tmpEnemy26);
                    // After the seventh wave, tempInterval is 267 + 14 = 281.
                    tempInterval+=2;
            }
                    // 281 + 300 = 581 for the two corner enemies below.
                    tempInterval+=300; 
                    // Two corner enemies at Interval 581: a type-1 from the top-right corner
                    // heading (-1, -1) and a type-3 from the top-left corner heading (1, -1), both
                    // at speed 0.5. They get no Idle list. State is set to ReactingToBullet and
                    // CurrentAction to the BulletReaction, so each starts already in
                    // ActionBumRush(0.8f, true).
                    Enemy tmpEnemy27 = CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy27.ShouldTravel = true;
                    tmpEnemy27.VelocityDirection = new Vector2(-1.0f, -1.0f);
                    tmpEnemy27.Speed = 0.5f;
                    tmpEnemy27.Origin = new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Max.Y);
                    tmpEnemy27.Interval = tempInterval;
                    // BulletReaction must be assigned before CurrentAction copies it two lines
                    // below; otherwise CurrentAction would receive the earlier value.
                    tmpEnemy27.BulletReaction = new ActionBumRush(0.8f, true);
                    tmpEnemy27.State = Enemy.EnemyState.ReactingToBullet;
                    tmpEnemy27.CurrentAction = tmpEnemy27.BulletReaction;
                    // Reaction distances of 5, wider than the 3 used by the earlier groups.
                    tmpEnemy27.PlayerReactionDistance = 5.0f;
                    tmpEnemy27.BulletReactionDistance = 5.0f;
                    tmpEnemy27.FleeInterval = 600;
                    tmpEnemy27.Hide();
                    this.enemyList.AddLast(tmpEnemy27);
                    Enemy tmpEnemy28 = CreatureGame.EnemyHash.createIt(3);
                    tmpEnemy28.ShouldTravel = true;
                    tmpEnemy28.VelocityDirection = new Vector2(1.0f, -1.0f);
                    tmpEnemy28.Speed = 0.5f;
                    tmpEnemy28.Origin = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Max.Y);
                    tmpEnemy28.Interval = tempInterval;
                    tmpEnemy28.BulletReaction = new ActionBumRush(0.8f, true);
                    tmpEnemy28.State = Enemy.EnemyState.ReactingToBullet;
                    tmpEnemy28.CurrentAction = tmpEnemy28.BulletReaction;
                    tmpEnemy28.PlayerReactionDistance = 5.0f;
                    tmpEnemy28.BulletReactionDistance = 5.0f;
                    tmpEnemy28.FleeInterval = 600;
                    tmpEnemy28.Hide();
                    this.enemyList.AddLast(tmpEnemy28);
                    // 581 + 120 = 701 for the single enemy below.
                    tempInterval+=120;
                    // Lone enemy at Interval 701, with a type chosen by RandomInt(1, 5). It starts
                    // at the middle of the bottom edge and moves up along (0, 1) at 0.4. It begins
                    // in ReactingToPlayer with ActionAttackWithDirection pointing upward, and no
                    // reaction distances are set here.
                    Enemy tmpEnemy29 = CreatureGame.EnemyHash.createIt(XNACS1Base.RandomInt(1,5));
                    tmpEnemy29.ShouldTravel = true;
                    tmpEnemy29.VelocityDirection = new Vector2(0.0f, 1.0f);
                    tmpEnemy29.Speed = 0.4f;
                    tmpEnemy29.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f, CreatureGame.PlayWindow.Min.Y);
                    tmpEnemy29.Interval = tempInterval;
                    tmpEnemy29.PlayerReaction = new ActionAttackWithDirection(new Vector2(0.0f, 1.0f));
                    tmpEnemy29.State = Enemy.EnemyState.ReactingToPlayer;
                    tmpEnemy29.CurrentAction = tmpEnemy29.PlayerReaction;
                    tmpEnemy29.Hide();
                    this.enemyList.AddLast(tmpEnemy29);

                    // 701 + 7 = 708, the Interval of the first column wave below.
                    tempInterval+=7;

            // Nine column waves, i from 1 to 9, launched 7 steps apart at Intervals 708, 715 and
            // so on up to 764. After the loop, tempInterval is 771. Each wave places two
            // random-type attackers on the bottom edge at the centre X plus and minus 2i, then
            // adds i type-6 runners between them. Wave i holds 2 + i enemies, 63 over all nine
            // waves.
            for(int i=1;i<10;i++){
                Enemy tmpEnemy30 = CreatureGame.EnemyHash.createIt(XNACS1Base.RandomInt(1,5));
                    tmpEnemy30.ShouldTravel = true;
                    tmpEnemy30.VelocityDirection = new Vector2(0.0f, 1.0f);
                    tmpEnemy30.Speed = XNACS1Base.RandomFloat(0.39f,0.41f);
                    // Right of centre by 2i. With a centre X of 50 and i = 3, this is 56, and the
                    // partner enemy below is at 44.
                    tmpEnemy30.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f + i*2, CreatureGame.PlayWindow.Min.Y);
                    tmpEnemy30.Interval = tempInterval;
                    tmpEnemy30.PlayerReaction = new ActionAttackWithDirection(new Vector2(0.0f, 1.0f));
                    tmpEnemy30.State = Enemy.EnemyState.ReactingToPlayer;
                    tmpEnemy30.CurrentAction = tmpEnemy30.PlayerReaction;
                    tmpEnemy30.Hide();
                    this.enemyList.AddLast(tmpEnemy30);
                Enemy tmpEnemy31 = CreatureGame.EnemyHash.createIt(XNACS1Base.RandomInt(1,5));
                    tmpEnemy31.ShouldTravel = true;
                    tmpEnemy31.VelocityDirection = new Vector2(0.0f, 1.0f);
                    tmpEnemy31.Speed = XNACS1Base.RandomFloat(0.39f,0.41f);
                    tmpEnemy31.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f - i*2, CreatureGame.PlayWindow.Min.Y);
                    tmpEnemy31.Interval = tempInterval;
                    tmpEnemy31.PlayerReaction = new ActionAttackWithDirection(new Vector2(0.0f, 1.0f));
                    tmpEnemy31.State = Enemy.EnemyState.ReactingToPlayer;
                    tmpEnemy31.CurrentAction = tmpEnemy31.PlayerReaction;
                    tmpEnemy31.Hide();
                    this.enemyList.AddLast(tmpEnemy31);
                    // Runs i times, so the first wave gets one runner and the ninth gets nine. It
                    // reads tmpEnemy30 and tmpEnemy31 from this iteration, so it must stay after
                    // both are created.
                    for(int j=0;j<i;j++){
                        Enemy tmpEnemy32 = CreatureGame.EnemyHash.createIt(6);
                        tmpEnemy32.ShouldTravel = true;
                        tmpEnemy32.VelocityDirection = new Vector2(0.0f, 1.0f);
                        tmpEnemy32.Speed = XNACS1Base.RandomFloat(0.38f,0.42f);
                        // X comes from RandomFloat, with the two attackers' X values as bounds;
                        // these lie 4i apart. Y is the bottom edge shifted by a random amount from
                        // -1 to 1.
                        tmpEnemy32.Origin = new Vector2(XNACS1Base.RandomFloat(tmpEnemy30.Origin.X,tmpEnemy31.Origin.X), CreatureGame.PlayWindow.Min.Y + XNACS1Base.RandomFloat(-1f, 1f));
                        tmpEnemy32.Interval = tempInterval;
                        tmpEnemy32.Idle = new LinkedList<Action>();
                        tmpEnemy32.Idle.AddLast(new ActionRunStraight(0.0f, 0, new Vector2(0.0f, 1.0f)));
                        tmpEnemy32.CurrentIdleAction = tmpEnemy32.Idle.First;
                        tmpEnemy32.CurrentAction = tmpEnemy32.CurrentIdleAction.Value;
                        tmpEnemy32.PlayerReaction = new ActionFlee(0.5f);
                        tmpEnemy32.BulletReaction = new ActionFlee(0.5f);
                        tmpEnemy32.Alert = new ActionAlert();
                        // A fixed reaction distance of 2 in every wave, instead of the 2 + i
                        // scaling of the earlier loops.
                        tmpEnemy32.PlayerReactionDistance = 2.0f;
                        tmpEnemy32.BulletReactionDistance = 2.0f;
                        tmpEnemy32.Hide();
                        this.enemyList.AddLast(tmpEnemy32);
                    }
                    
                    // Steps the column waves 7 apart, after all 2 + i enemies of the wave have
                    // read the current value.
                    tempInterval+=7;

            }

            // Twenty pairs of type-6 enemies, 40 in all, from random points between 30% and 70% of
            // the bottom edge width, moving up at 0.38 to 0.42. Each pair gets its own Interval,
            // one step apart, from 771 up to 790, leaving tempInterval at 791. They have no Idle
            // list and start in ReactingToBullet with an upward ActionRunStraight.
            for(int i=0;i<20;i++){
                Enemy tmpEnemy33 = CreatureGame.EnemyHash.createIt(6);
                    tmpEnemy33.ShouldTravel = true;
                    tmpEnemy33.VelocityDirection = new Vector2(0.0f, 1.0f);
                    tmpEnemy33.Speed = XNACS1Base.RandomFloat(0.38f,0.42f);
                    tmpEnemy33.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.3f, 0.7f), CreatureGame.PlayWindow.Min.Y);
                    tmpEnemy33.Interval = tempInterval;
                    tmpEnemy33.BulletReaction = new ActionRunStraight(0.0f, 0, new Vector2(0.0f, 1.0f));
                    tmpEnemy33.State = Enemy.EnemyState.ReactingToBullet;
                    tmpEnemy33.CurrentAction = tmpEnemy33.BulletReaction;
                    tmpEnemy33.Hide();
                    this.enemyList.AddLast(tmpEnemy33);
                Enemy tmpEnemy34 = CreatureGame.EnemyHash.createIt(6);
                    tmpEnemy34.ShouldTravel = true;
                    tmpEnemy34.VelocityDirection = new Vector2(0.0f, 1.0f);
                    tmpEnemy34.Speed = XNACS1Base.RandomFloat(0.38f,0.42f);
                    tmpEnemy34.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.3f, 0.7f), CreatureGame.PlayWindow.Min.Y);
                    tmpEnemy34.Interval = tempInterval;
                    tmpEnemy34.BulletReaction = new ActionRunStraight(0.0f, 0, new Vector2(0.0f, 1.0f));
                    tmpEnemy34.State = Enemy.EnemyState.ReactingToBullet;
                    tmpEnemy34.CurrentAction = tmpEnemy34.BulletReaction;
                    tmpEnemy34.Hide();
                    this.enemyList.AddLast(tmpEnemy34);
                    tempInterval+=1;

            }
                    // 791 + 100 = 891, the Interval shared by the thirty chargers below.
                    tempInterval+=100;

            // Thirty charging creatures share Interval 891. The two random picks choose the edge:
            // when direction is 1, the enemy enters from a side edge (left if side is 1, otherwise
            // right), at a random height. For any other value, it enters from the bottom edge (if
            // side is 1) or the top edge, at a random width.
            for(int i=0;i<30;i++){
                int direction = XNACS1Base.RandomInt(1,3);
                int side = XNACS1Base.RandomInt(1,3);
                Enemy tmpEnemy35 = CreatureGame.EnemyHash.createIt(6);
                    tmpEnemy35.ShouldTravel = true;
                    // VelocityDirection is (1, 1) whichever edge was picked. Each charger starts
                    // in ReactingToPlayer, with CurrentAction set to ActionBumRush(1f, false), at
                    // speed 0.5, reaction distances of 5 and FleeInterval 100.
                    tmpEnemy35.VelocityDirection = new Vector2(1.0f, 1.0f);
                    tmpEnemy35.Speed = 0.5f;
                    tmpEnemy35.Origin = direction==1 ? side==1 ? new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat()) : new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat())
                                                : side==1 ? new Vector2(CreatureGame.PlayWindow.Min.X +  (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Min.Y) : new Vector2(CreatureGame.PlayWindow.Min.X +  (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Max.Y);
                    tmpEnemy35.Interval = tempInterval;
                    tmpEnemy35.PlayerReaction = new ActionBumRush(1f, false);
                    tmpEnemy35.State = Enemy.EnemyState.ReactingToPlayer;
                    tmpEnemy35.CurrentAction = tmpEnemy35.PlayerReaction;
                    tmpEnemy35.PlayerReactionDistance = 5.0f;
                    tmpEnemy35.BulletReactionDistance = 5.0f;
                    tmpEnemy35.FleeInterval = 100;
                    tmpEnemy35.Hide();
                    this.enemyList.AddLast(tmpEnemy35);
            }

            // 891 + 100 = 991. Update holds its counter from 992 through 1019 while the passed-in
            // list is not empty, which starts right after this Interval.
            tempInterval+=100;

                    // Single fast type-5 enemy at Interval 991, dropping from the middle of the
                    // top edge along (0, -1) at speed 1.3. It gets only travel values here: no
                    // actions, state or reaction settings.
                    Enemy tmpEnemy36 = CreatureGame.EnemyHash.createIt(5);
                    tmpEnemy36.ShouldTravel = true;
                    tmpEnemy36.VelocityDirection = new Vector2(0.0f, -1.0f);
                    tmpEnemy36.Speed = 1.3f;
                    tmpEnemy36.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f, CreatureGame.PlayWindow.Max.Y);
                    tmpEnemy36.Interval = tempInterval;
                    tmpEnemy36.Hide();
                    this.enemyList.AddLast(tmpEnemy36);

            // 991 + 60 = 1051 for the crossing pair. Update resumes counting at 1020 after its
            // pause, 31 counts below this value.
            tempInterval+=60;

            // incoming1 is on the left edge at 80% height and incoming2 is on the right edge at
            // 20% height. Both paths meet at center, the window centre, and then split toward
            // opposite inner points.
            Vector2 incoming1 = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * 0.8f);
            Vector2 incoming2 = new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * 0.2f);
            Vector2 center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * 0.5f, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * 0.5f );
            Vector2 leave1 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * 0.2f, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * 0.2f);
            Vector2 leave2 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * 0.8f, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * 0.8f);

            // First leg of action1, from incoming1 to the window centre. The third constructor
            // argument and Interval are both 10 in this leg and both 30 in the second leg. Every
            // MoveTo in this constructor keeps these two values equal.
            MovementBehavior mb1 = new MovementBehaviorMoveTo(incoming1, center,10,false,0.85f);
            mb1.Interval = 10;
            MovementBehavior mb2 = new MovementBehaviorMoveTo(center, leave1,30, true,0.8f);
            mb2.Interval = 30;
            // action1 chains three movements in the order added: to the centre, on to leave1, then
            // a straight run left at 1.5. DoesLoop is cleared and RemoveFromField set, and start()
            // is called only after all three movements have been added.
            Action action1 = new Action();
            action1.MovementPattern.addMovement(mb1);
            action1.MovementPattern.addMovement(mb2);
            action1.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, 1.5f, 1.5f, new Vector2(-1.0f, 0.0f)));
            action1.MovementPattern.DoesLoop = false;
            action1.MovementPattern.start();
            action1.RemoveFromField = true;

            // action2 mirrors action1 from the right edge. With a 0-to-100 window, action1 runs
            // (0,80) to (50,50) to (20,20) and then left. action2 runs (100,20) to (50,50) to
            // (80,80) and then right.
            MovementBehavior mb3 = new MovementBehaviorMoveTo(incoming2, center,10,false,0.85f);
            mb3.Interval = 10;
            MovementBehavior mb4 = new MovementBehaviorMoveTo(center, leave2,30, true,0.8f);
            mb4.Interval = 30;
            Action action2 = new Action();
            action2.MovementPattern.addMovement(mb3);
            action2.MovementPattern.addMovement(mb4);
            action2.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, 1.5f, 1.5f, new Vector2(1.0f, 0.0f)));
            action2.MovementPattern.DoesLoop = false;
            action2.MovementPattern.start();
            action2.RemoveFromField = true;

                // The pair at Interval 1051: a type-3 at incoming1 using action1 and a type-1 at
                // incoming2 using action2, both starting in ReactingToPlayer. Each Action object
                // is given to exactly one enemy. Both have VelocityDirection (0, 1) at speed 1.0,
                // although their patterns head elsewhere.
                Enemy tmpEnemy40 = CreatureGame.EnemyHash.createIt(3);
                    tmpEnemy40.ShouldTravel = true;
                    tmpEnemy40.VelocityDirection = new Vector2(0.0f, 1.0f);
                    tmpEnemy40.Speed = 1.0f;
                    tmpEnemy40.Origin = incoming1;
                    tmpEnemy40.Interval = tempInterval;
                    tmpEnemy40.PlayerReaction = action1;
                    tmpEnemy40.State = Enemy.EnemyState.ReactingToPlayer;
                    tmpEnemy40.CurrentAction = tmpEnemy40.PlayerReaction;
                    tmpEnemy40.Hide();
                    this.enemyList.AddLast(tmpEnemy40);
                    Enemy tmpEnemy41 = CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy41.ShouldTravel = true;
                    tmpEnemy41.VelocityDirection = new Vector2(0.0f, 1.0f);
                    tmpEnemy41.Speed = 1.0f;
                    tmpEnemy41.Origin = incoming2;
                    tmpEnemy41.Interval = tempInterval;
                    tmpEnemy41.PlayerReaction = action2;
                    tmpEnemy41.State = Enemy.EnemyState.ReactingToPlayer;
                    tmpEnemy41.CurrentAction = tmpEnemy41.PlayerReaction;
                    tmpEnemy41.Hide();
                    this.enemyList.AddLast(tmpEnemy41);

            // 1051 + 80 = 1131 for the eight row enemies below.
            tempInterval+=80;

            
            // Four random rows at 40% to 90% of the window height. Each row gives three points:
            // incoming1_n on the left edge, incoming1_nr on the right edge and incoming1_ne at the
            // horizontal centre. A left and a right enemy on the same row therefore aim at the
            // same middle point.
            Vector2 incoming1_0 = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.4f, 0.9f));
            Vector2 incoming1_1 = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.4f, 0.9f));
            Vector2 incoming1_2 = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.4f, 0.9f));
            Vector2 incoming1_3 = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.4f, 0.9f));
            Vector2 incoming1_0r = new Vector2(CreatureGame.PlayWindow.Max.X, incoming1_0.Y);
            Vector2 incoming1_1r = new Vector2(CreatureGame.PlayWindow.Max.X, incoming1_1.Y);
            Vector2 incoming1_2r = new Vector2(CreatureGame.PlayWindow.Max.X, incoming1_2.Y);
            Vector2 incoming1_3r = new Vector2(CreatureGame.PlayWindow.Max.X, incoming1_3.Y);
            Vector2 incoming1_0e = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * 0.5f, incoming1_0.Y);
            Vector2 incoming1_1e = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * 0.5f, incoming1_1.Y);
            Vector2 incoming1_2e = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * 0.5f, incoming1_2.Y);
            Vector2 incoming1_3e = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * 0.5f, incoming1_3.Y);
            // Turn-back targets within 5 units above or below their row. Each leave1_nT lies at
            // 25% to 30% of the width, back on the left side, and each leave1_n at 70% to 85%,
            // back on the right. With a 0-to-100 window and a row at height 60, a left enemy goes
            // (0,60) to (50,60) to about (27,58), then runs left.
            Vector2 leave1_0T = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.25f, 0.3f), incoming1_0.Y + XNACS1Base.RandomFloat(-5.0f,5.0f));
            Vector2 leave1_1T = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.25f, 0.3f), incoming1_1.Y + XNACS1Base.RandomFloat(-5.0f,5.0f));
            Vector2 leave1_2T = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.25f, 0.3f), incoming1_2.Y + XNACS1Base.RandomFloat(-5.0f,5.0f));
            Vector2 leave1_3T = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.25f, 0.3f), incoming1_3.Y + XNACS1Base.RandomFloat(-5.0f,5.0f));
            Vector2 leave1_0 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.7f,0.85f), incoming1_0.Y + XNACS1Base.RandomFloat(-5.0f,5.0f));
            Vector2 leave1_1 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.7f,0.85f), incoming1_1.Y + XNACS1Base.RandomFloat(-5.0f,5.0f));
            Vector2 leave1_2 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.7f,0.85f), incoming1_2.Y + XNACS1Base.RandomFloat(-5.0f,5.0f));
            Vector2 leave1_3 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.7f,0.85f), incoming1_3.Y + XNACS1Base.RandomFloat(-5.0f,5.0f));
            // Left pattern for row 0: a MoveTo into the centre point, a MoveTo back to leave1_0T,
            // then a straight run left at 1.5. Rows 1 to 3 below repeat the same three steps, each
            // with the points of its own row.
            MovementBehavior mb1_0 = new MovementBehaviorMoveTo(incoming1_0, incoming1_0e, 10, false, 0.85f);
            mb1_0.Interval = 10;
            MovementBehavior mb1_1 = new MovementBehaviorMoveTo(incoming1_0e, leave1_0T, 30, true, 0.8f);
            mb1_1.Interval = 30;
            // Built as an ActionAttackWithDirection facing (1, 0) instead of a plain Action, with
            // the three movements added to its MovementPattern afterward.
            Action action1n = new ActionAttackWithDirection(new Vector2(1.0f, 0.0f));
            action1n.MovementPattern.addMovement(mb1_0);
            action1n.MovementPattern.addMovement(mb1_1);
            action1n.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, 1.5f, 1.5f, new Vector2(-1.0f, 0.0f)));
            action1n.MovementPattern.DoesLoop = false;
            action1n.MovementPattern.start();
            action1n.RemoveFromField = true;


            MovementBehavior mb1_1_0 = new MovementBehaviorMoveTo(incoming1_1, incoming1_1e, 10, false, 0.85f);
            mb1_1_0.Interval = 10;
            MovementBehavior mb1_1_1 = new MovementBehaviorMoveTo(incoming1_1e, leave1_1T, 30, true, 0.8f);
            mb1_1_1.Interval = 30;
            Action action1n_1 = new ActionAttackWithDirection(new Vector2(1.0f, 0.0f));
            action1n_1.MovementPattern.addMovement(mb1_1_0);
            action1n_1.MovementPattern.addMovement(mb1_1_1);
            action1n_1.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, 1.5f, 1.5f, new Vector2(-1.0f, 0.0f)));
            action1n_1.MovementPattern.DoesLoop = false;
            action1n_1.MovementPattern.start();
            action1n_1.RemoveFromField = true;

            MovementBehavior mb1_2_0 = new MovementBehaviorMoveTo(incoming1_2, incoming1_2e, 10, false, 0.85f);
            mb1_2_0.Interval = 10;
            MovementBehavior mb1_2_1 = new MovementBehaviorMoveTo(incoming1_2e, leave1_2T, 30, true, 0.8f);
            mb1_2_1.Interval = 30;
            Action action1n_2 = new ActionAttackWithDirection(new Vector2(1.0f, 0.0f));
            action1n_2.MovementPattern.addMovement(mb1_2_0);
            action1n_2.MovementPattern.addMovement(mb1_2_1);
            action1n_2.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, 1.5f, 1.5f, new Vector2(-1.0f, 0.0f)));
            action1n_2.MovementPattern.DoesLoop = false;
            action1n_2.MovementPattern.start();
            action1n_2.RemoveFromField = true;

            MovementBehavior mb1_3_0 = new MovementBehaviorMoveTo(incoming1_3, incoming1_3e, 10, false, 0.85f);
            mb1_3_0.Interval = 10;
            MovementBehavior mb1_3_1 = new MovementBehaviorMoveTo(incoming1_3e, leave1_3T, 30, true, 0.8f);
            mb1_3_1.Interval = 30;
            Action action1n_3 = new ActionAttackWithDirection(new Vector2(1.0f, 0.0f));
            action1n_3.MovementPattern.addMovement(mb1_3_0);
            action1n_3.MovementPattern.addMovement(mb1_3_1);
            action1n_3.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, 1.5f, 1.5f, new Vector2(-1.0f, 0.0f)));
            action1n_3.MovementPattern.DoesLoop = false;
            action1n_3.MovementPattern.start();
            action1n_3.RemoveFromField = true;

            // Right patterns mirror the left ones. Each goes from incoming1_nr to the shared
            // centre point, then to leave1_n on the right side, then runs straight right at 1.5,
            // with attack direction (-1, 0).
            MovementBehavior mb2_0 = new MovementBehaviorMoveTo(incoming1_0r, incoming1_0e, 10, false, 0.85f);
            mb2_0.Interval = 10;
            MovementBehavior mb2_1 = new MovementBehaviorMoveTo(incoming1_0e, leave1_0, 30, true, 0.8f);
            mb2_1.Interval = 30;
            Action action2n = new ActionAttackWithDirection(new Vector2(-1.0f, 0.0f));
            action2n.MovementPattern.addMovement(mb2_0);
            action2n.MovementPattern.addMovement(mb2_1);
            action2n.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, 1.5f, 1.5f, new Vector2(1.0f, 0.0f)));
            action2n.MovementPattern.DoesLoop = false;
            action2n.MovementPattern.start();
            action2n.RemoveFromField = true;


            MovementBehavior mb2_1_0 = new MovementBehaviorMoveTo(incoming1_1r, incoming1_1e, 10, false, 0.85f);
            mb2_1_0.Interval = 10;
            MovementBehavior mb2_1_1 = new MovementBehaviorMoveTo(incoming1_1e, leave1_1, 30, true, 0.8f);
            mb2_1_1.Interval = 30;
            Action action2n_1 = new ActionAttackWithDirection(new Vector2(-1.0f, 0.0f));
            action2n_1.MovementPattern.addMovement(mb2_1_0);
            action2n_1.MovementPattern.addMovement(mb2_1_1);
            action2n_1.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, 1.5f, 1.5f, new Vector2(1.0f, 0.0f)));
            action2n_1.MovementPattern.DoesLoop = false;
            action2n_1.MovementPattern.start();
            action2n_1.RemoveFromField = true;

            MovementBehavior mb2_2_0 = new MovementBehaviorMoveTo(incoming1_2r, incoming1_2e, 10, false, 0.85f);
            mb2_2_0.Interval = 10;
            MovementBehavior mb2_2_1 = new MovementBehaviorMoveTo(incoming1_2e, leave1_2, 30, true, 0.8f);
            mb2_2_1.Interval = 30;
            Action action2n_2 = new ActionAttackWithDirection(new Vector2(-1.0f, 0.0f));
            action2n_2.MovementPattern.addMovement(mb2_2_0);
            action2n_2.MovementPattern.addMovement(mb2_2_1);
            action2n_2.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, 1.5f, 1.5f, new Vector2(1.0f, 0.0f)));
            action2n_2.MovementPattern.DoesLoop = false;
            action2n_2.MovementPattern.start();
            action2n_2.RemoveFromField = true;

            MovementBehavior mb2_3_0 = new MovementBehaviorMoveTo(incoming1_3r, incoming1_3e, 10, false, 0.85f);
            mb2_3_0.Interval = 10;
            MovementBehavior mb2_3_1 = new MovementBehaviorMoveTo(incoming1_3e, leave1_3, 30, true, 0.8f);
            mb2_3_1.Interval = 30;
            Action action2n_3 = new ActionAttackWithDirection(new Vector2(-1.0f, 0.0f));
            action2n_3.MovementPattern.addMovement(mb2_3_0);
            action2n_3.MovementPattern.addMovement(mb2_3_1);
            action2n_3.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, 1.5f, 1.5f, new Vector2(1.0f, 0.0f)));
            action2n_3.MovementPattern.DoesLoop = false;
            action2n_3.MovementPattern.start();
            action2n_3.RemoveFromField = true;

                // Eight enemies at Interval 1131: four type-3 from the left edge moving (1, 0)
                // with the left patterns, and four type-1 from the right edge moving (-1, 0) with
                // the right patterns. Row n pairs tmpEnemy42+n with tmpEnemy46+n, which meet at
                // incoming1_ne. Each pattern object is used by one enemy only.
                Enemy tmpEnemy42 = CreatureGame.EnemyHash.createIt(3);
                    tmpEnemy42.ShouldTravel = true;
                    tmpEnemy42.VelocityDirection = new Vector2(1.0f, 0.0f);
                    tmpEnemy42.Speed = 1f;
                    tmpEnemy42.Origin = incoming1_0;
                    tmpEnemy42.Interval = tempInterval;
                    tmpEnemy42.PlayerReaction = action1n;
                    tmpEnemy42.State = Enemy.EnemyState.ReactingToPlayer;
                    tmpEnemy42.CurrentAction = tmpEnemy42.PlayerReaction;
                    tmpEnemy42.Hide();
                    this.enemyList.AddLast(tmpEnemy42);

                Enemy tmpEnemy43 = CreatureGame.EnemyHash.createIt(3);
                    tmpEnemy43.ShouldTravel = true;
                    tmpEnemy43.VelocityDirection = new Vector2(1.0f, 0.0f);
                    tmpEnemy43.Speed = 1f;
                    tmpEnemy43.Origin = incoming1_1;
                    tmpEnemy43.Interval = tempInterval;
                    tmpEnemy43.PlayerReaction = action1n_1;
                    tmpEnemy43.State = Enemy.EnemyState.ReactingToPlayer;
                    tmpEnemy43.CurrentAction = tmpEnemy43.PlayerReaction;
                    tmpEnemy43.Hide();
                    this.enemyList.AddLast(tmpEnemy43);

                Enemy tmpEnemy44 = CreatureGame.EnemyHash.createIt(3);
                    tmpEnemy44.ShouldTravel = true;
                    tmpEnemy44.VelocityDirection = new Vector2(1.0f, 0.0f);
                    tmpEnemy44.Speed = 1f;
                    tmpEnemy44.Origin = incoming1_2;
                    tmpEnemy44.Interval = tempInterval;
                    tmpEnemy44.PlayerReaction = action1n_2;
                    tmpEnemy44.State = Enemy.EnemyState.ReactingToPlayer;
                    tmpEnemy44.CurrentAction = tmpEnemy44.PlayerReaction;
                    tmpEnemy44.Hide();
                    this.enemyList.AddLast(tmpEnemy44);

                Enemy tmpEnemy45 = CreatureGame.EnemyHash.createIt(3);
                    tmpEnemy45.ShouldTravel = true;
                    tmpEnemy45.VelocityDirection = new Vector2(1.0f, 0.0f);
                    tmpEnemy45.Speed = 1f;
                    tmpEnemy45.Origin = incoming1_3;
                    tmpEnemy45.Interval = tempInterval;
                    tmpEnemy45.PlayerReaction = action1n_3;
                    tmpEnemy45.State = Enemy.EnemyState.ReactingToPlayer;
                    tmpEnemy45.CurrentAction = tmpEnemy45.PlayerReaction;
                    tmpEnemy45.Hide();
                    this.enemyList.AddLast(tmpEnemy45);

                Enemy tmpEnemy46 = CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy46.ShouldTravel = true;
                    tmpEnemy46.VelocityDirection = new Vector2(-1.0f, 0.0f);
                    tmpEnemy46.Speed = 1f;
                    tmpEnemy46.Origin = incoming1_0r;
                    tmpEnemy46.Interval = tempInterval;
                    tmpEnemy46.PlayerReaction = action2n;
                    tmpEnemy46.State = Enemy.EnemyState.ReactingToPlayer;
                    tmpEnemy46.CurrentAction = tmpEnemy46.PlayerReaction;
                    tmpEnemy46.Hide();
                    this.enemyList.AddLast(tmpEnemy46);

                Enemy tmpEnemy47 = CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy47.ShouldTravel = true;
                    tmpEnemy47.VelocityDirection = new Vector2(-1.0f, 0.0f);
                    tmpEnemy47.Speed = 1f;
                    tmpEnemy47.Origin = incoming1_1r;
                    tmpEnemy47.Interval = tempInterval;
                    tmpEnemy47.PlayerReaction = action2n_1;
                    tmpEnemy47.State = Enemy.EnemyState.ReactingToPlayer;
                    tmpEnemy47.CurrentAction = tmpEnemy47.PlayerReaction;
                    tmpEnemy47.Hide();
                    this.enemyList.AddLast(tmpEnemy47);

                Enemy tmpEnemy48= CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy48.ShouldTravel = true;
                    tmpEnemy48.VelocityDirection = new Vector2(-1.0f, 0.0f);
                    tmpEnemy48.Speed = 1f;
                    tmpEnemy48.Origin = incoming1_2r;
                    tmpEnemy48.Interval = tempInterval;
                    tmpEnemy48.PlayerReaction = action2n_2;
                    tmpEnemy48.State = Enemy.EnemyState.ReactingToPlayer;
                    tmpEnemy48.CurrentAction = tmpEnemy48.PlayerReaction;
                    tmpEnemy48.Hide();
                    this.enemyList.AddLast(tmpEnemy48);

                Enemy tmpEnemy49 = CreatureGame.EnemyHash.createIt(1);
                    tmpEnemy49.ShouldTravel = true;
                    tmpEnemy49.VelocityDirection = new Vector2(-1.0f, 0.0f);
                    tmpEnemy49.Speed = 1f;
                    tmpEnemy49.Origin = incoming1_3r;
                    tmpEnemy49.Interval = tempInterval;
                    tmpEnemy49.PlayerReaction = action2n_3;
                    tmpEnemy49.State = Enemy.EnemyState.ReactingToPlayer;
                    tmpEnemy49.CurrentAction = tmpEnemy49.PlayerReaction;
                    tmpEnemy49.Hide();
                    this.enemyList.AddLast(tmpEnemy49);

                    // 1131 + 80 = 1211, the first of three side volleys.
                    tempInterval+=80;

                    // Three volleys, 4 steps apart at Intervals 1211, 1215 and 1219, leaving
                    // tempInterval at 1223. Each volley sends seven type-3 enemies rightward from
                    // random heights on the left edge and seven type-1 enemies leftward from the
                    // right edge, 42 in all, at speeds 0.4 to 0.6. Each starts in ReactingToPlayer
                    // with ActionAttackWithDirection along its travel direction.
                    for(int i=0;i<3;i++){
                        for(int j=0;j<7;j++){
                            Enemy tmpEnemy50 = CreatureGame.EnemyHash.createIt(3);
                            tmpEnemy50.ShouldTravel = true;
                            tmpEnemy50.VelocityDirection = new Vector2(1.0f, 0.0f);
                            tmpEnemy50.Speed = XNACS1Base.RandomFloat(0.4f,0.6f);
                            tmpEnemy50.Origin = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat());
                            tmpEnemy50.Interval = tempInterval;
                            tmpEnemy50.PlayerReaction = new ActionAttackWithDirection(new Vector2(1.0f, 0.0f));
                            tmpEnemy50.State = Enemy.EnemyState.ReactingToPlayer;
                            tmpEnemy50.CurrentAction = tmpEnemy50.PlayerReaction;
                            tmpEnemy50.Hide();
                            this.enemyList.AddLast(tmpEnemy50);
                        }
                        for(int k=0;k<7;k++){
                            Enemy tmpEnemy51 = CreatureGame.EnemyHash.createIt(1);
                            tmpEnemy51.ShouldTravel = true;
                            tmpEnemy51.VelocityDirection = new Vector2(-1.0f, 0.0f);
                            tmpEnemy51.Speed = XNACS1Base.RandomFloat(0.4f,0.6f);
                            tmpEnemy51.Origin = new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat());
                            tmpEnemy51.Interval = tempInterval;
                            tmpEnemy51.PlayerReaction = new ActionAttackWithDirection(new Vector2(-1.0f, 0.0f));
                            tmpEnemy51.State = Enemy.EnemyState.ReactingToPlayer;
                            tmpEnemy51.CurrentAction = tmpEnemy51.PlayerReaction;
                            tmpEnemy51.Hide();
                            this.enemyList.AddLast(tmpEnemy51);
                        }
                        tempInterval+=4;
                    }
                    // 1223 + 100 = 1323 for the fifteen fast enemies below.
                    tempInterval+=100;

           // Fifteen random-type enemies at Interval 1323 from random points on the top edge, with
           // VelocityDirection (1, 1), speed 1.3 and FleeInterval 200. BulletReaction is not
           // assigned here, so CurrentAction takes whatever BulletReaction the object from
           // createIt already holds.
           for(int i=0;i<15;i++){
                int direction = XNACS1Base.RandomInt(1,3);
                int side = XNACS1Base.RandomInt(1,3);
                Enemy tmpEnemy53 = CreatureGame.EnemyHash.createIt(XNACS1Base.RandomInt(1,5));
                    tmpEnemy53.ShouldTravel = true;
                    tmpEnemy53.VelocityDirection = new Vector2(1.0f, 1.0f);
                    tmpEnemy53.Speed = 1.3f;
                    tmpEnemy53.Origin = new Vector2(CreatureGame.PlayWindow.Min.X +  (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Max.Y);
                    tmpEnemy53.Interval = tempInterval;
                    tmpEnemy53.State = Enemy.EnemyState.ReactingToBullet;
                    tmpEnemy53.CurrentAction = tmpEnemy53.BulletReaction;
                    tmpEnemy53.PlayerReactionDistance = 3.0f;
                    tmpEnemy53.BulletReactionDistance = 3.0f;
                    tmpEnemy53.FleeInterval = 200;
                    tmpEnemy53.Hide();
                    this.enemyList.AddLast(tmpEnemy53);
            }

            // 1323 + 300 = 1623 for the thirty idle chargers.
            tempInterval+=300;

            // Thirty random-type enemies at Interval 1623, placed by the same direction and side
            // picks as the chargers at 891. When direction is 1 they start on the left or right
            // edge at a random height; otherwise on the bottom or top edge at a random width. They
            // start from an Idle list holding ActionBumRush(0.7f, true) instead of a player
            // reaction, with speed 0.5, reaction distances of 5 and FleeInterval 100.
            for(int i=0;i<30;i++){
                int direction = XNACS1Base.RandomInt(1,3);
                int side = XNACS1Base.RandomInt(1,3);
                Enemy tmpEnemy54 = CreatureGame.EnemyHash.createIt(XNACS1Base.RandomInt(1,5));
                    tmpEnemy54.ShouldTravel = true;
                    tmpEnemy54.VelocityDirection = new Vector2(1.0f, 1.0f);
                    tmpEnemy54.Speed = 0.5f;
                    tmpEnemy54.Origin = direction==1 ? side==1 ? new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat()) : new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat()): side==1 ? new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Min.Y) : new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Max.Y);
                    tmpEnemy54.Interval = tempInterval;  
                    tmpEnemy54.Idle = new LinkedList<Action>();
                    tmpEnemy54.Idle.AddLast(new ActionBumRush(0.7f, true));
                    tmpEnemy54.CurrentIdleAction = tmpEnemy54.Idle.First;
                    tmpEnemy54.CurrentAction = tmpEnemy54.CurrentIdleAction.Value;
                    tmpEnemy54.PlayerReactionDistance = 5.0f;
                    tmpEnemy54.BulletReactionDistance = 5.0f;
                    tmpEnemy54.FleeInterval = 100;
                    tmpEnemy54.Hide();
                    this.enemyList.AddLast(tmpEnemy54);
            }
                    // 1623 + 100 = 1723 for the last forty.
                    tempInterval+=100;

            // Forty random-type enemies at Interval 1723, placed by the same edge choice, at speed
            // 1.3 and in ReactingToBullet. As with the fifteen at 1323, BulletReaction is not
            // assigned here, so CurrentAction takes the value the enemy from createIt already
            // holds. FleeInterval is 80, the shortest in this constructor.
            for(int i=0;i<40;i++){
                int direction = XNACS1Base.RandomInt(1,3);
                int side = XNACS1Base.RandomInt(1,3);
                Enemy tmpEnemy55 = CreatureGame.EnemyHash.createIt(XNACS1Base.RandomInt(1,5));
                    tmpEnemy55.ShouldTravel = true;
                    tmpEnemy55.VelocityDirection = new Vector2(1.0f, 1.0f);
                    tmpEnemy55.Speed = 1.3f;
                    tmpEnemy55.Origin = direction==1 ? side==1 ? new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat()) : new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat()): side==1 ? new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Min.Y) : new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X-CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Max.Y);
                    tmpEnemy55.Interval = tempInterval;     
                    tmpEnemy55.State = Enemy.EnemyState.ReactingToBullet;
                    tmpEnemy55.CurrentAction = tmpEnemy55.BulletReaction;
                    tmpEnemy55.PlayerReactionDistance = 3.0f;
                    tmpEnemy55.BulletReactionDistance = 3.0f;
                    tmpEnemy55.FleeInterval = 80;
                    tmpEnemy55.Hide();
                    this.enemyList.AddLast(tmpEnemy55);
            }
                    // 1723 + 300 = 2023, the last Interval. It is below 2030, the value at which
                    // Update stops counting and waits for an empty list to finish the level.
                    tempInterval+=300;

                    // Closing type-10 enemy on the left edge at 70% height. It is the only enemy
                    // here with ShouldTravel false, and it gets no speed, direction or action
                    // settings.
                    Enemy tmpEnemy39 = CreatureGame.EnemyHash.createIt(10);
                    tmpEnemy39.ShouldTravel = false;
                    tmpEnemy39.Origin = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y-CreatureGame.PlayWindow.Min.Y) * 0.7f);
                    tmpEnemy39.Interval = tempInterval;
                    tmpEnemy39.Hide();
                    this.enemyList.AddLast(tmpEnemy39);
            
            // Set after every AddLast, so currentEnemy is the head of the completed list. Because
            // Interval values never decrease along the list, a cursor moving forward from here
            // meets the enemies in schedule order.
            currentEnemy = enemyList.First;
        }

        /// <summary>
        /// The parameter enemyList shadows the inherited field of the same name. Every enemyList in
        /// this method is the List&lt;Enemy&gt; passed in, not the LinkedList filled by the
        /// constructor.
        /// </summary>
        public override void Update(ref List<Enemy> enemyList) {
            // base.Update runs first, so levelTime and any other state it changes are current for
            // the checks below.
            base.Update(ref enemyList);

            // True only while levelTime equals 1, so the level0 track is started once instead of
            // on every update.
            if (levelTime == 1) {
                XNACS1Base.RandomInt(0, 2);
                CreatureGame.PlayMp3("level0");
            }

            // Pause window: from 992 through 1019 the counter is not advanced. It stays put until
            // the passed-in list is empty, then jumps to 1020; the next update counts on from 1020
            // toward the next Interval, 1051. The window opens right after 991, the Interval of
            // the lone type-5 enemy.
            if (991 < enemyGenerateCount && enemyGenerateCount < 1020) {
                if (enemyList.Count == 0) {
                    enemyGenerateCount = 1020;
                }
            } else if (enemyGenerateCount >= 2030)
            {
                // At 2030 or above the counter stops advancing. The level is marked finished on
                // the first update in which the passed-in list is empty. The last Interval, 2023,
                // lies seven counts below this threshold.
                if (enemyList.Count == 0)
                {
                    finished = true;
                }
            }
            else {
                // Normal path, one step per update outside the pause window and below 2030. For
                // example, 991 becomes 992 here, and the next update enters the pause window.
                enemyGenerateCount++;
            }

            // Checked after the counter change. 2000 lies outside both special ranges, so the
            // counter sits at 2000 for a single update and this audio call is made once per pass
            // through the schedule.
            if (enemyGenerateCount == 2000) {
                XNACS1Base.PlayBackgroundAudio("BgAudio",0.8f);
            }
            // Called last, after the counter is settled for this update, with the same passed-in
            // list that the Count checks above read.
            generateEnemies(ref enemyList);
        }
    }
}
