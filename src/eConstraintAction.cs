namespace ObvaNex
{
  /// <summary>
  /// Defines the action which should be taken 
  /// if a constraint is violated.
  /// </summary>

  public enum eConstraintAction
  {

    /// <summary>
    /// Take no action.
    /// </summary>

    None = 0,

    /// <summary>
    /// Set null to all foreign keys.
    /// </summary>

    SetNull = 1,

    /// <summary>
    /// Cascade the constraint to child entities.
    /// </summary>

    Cascade = 2,

    /// <summary>
    /// Restrict case when the entity is in use.
    /// </summary>

    Restrict = 3

  }

}
