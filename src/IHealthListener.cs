/// <summary>
/// Receives health events of an entity.
/// </summary>
public interface IHealthListener
{
    /// <summary>
    /// Sent if entity gets damage taken.
    /// </summary>
    /// <param name="dmg">Damage taken.</param>
    void OnDamage(int dmg);

    /// <summary>
    /// Sent if entity gets some health points.
    /// </summary>
    /// <param name="add">Amount of health got.</param>
    void OnHealthUp(int add);

    /// <summary>
    /// Sent if entity dies.
    /// </summary>
    void OnDeath();
}
