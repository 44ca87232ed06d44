/// <summary>
/// Names the kinds of enemy a mission table entry can send; green zombies are the only kind.
/// </summary>
public class EnemyEnums
{
    public enum Name
    {
        GREEN_ZOMBIE
    }
}
