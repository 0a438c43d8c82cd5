/*
 * Names the eleven bullet kinds; Enemy4 picks Spider as its BulletType.
 */
namespace CreatureInvaders {
    enum BulletType {
        SteelBall,
        Leaf,
        Fireball,
        WaterDrop,
        Spider,
        Hailstone,
        Feather,
        WaterBlade,
        Flower,
        Stinger,
        SoccerBall
    }
}
