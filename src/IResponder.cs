/*
 * Exposes three read-only object references: Delegate, NextResponder and LatentResponder.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN
{
    public interface IResponder
    {
        object Delegate { get; }
        object NextResponder{ get; }
        object LatentResponder{ get; }
    }
}
