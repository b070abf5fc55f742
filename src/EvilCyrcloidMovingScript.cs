/// <summary>
/// The laser enemy's walk: the same to and fro as a worm's. Awareness switches it off while aiming.
/// </summary>
public class EvilCyrcloidMovingScript : EnemyMovingScript {
}
