/*
 * Ranks priority from None at 0 up to High at 3.
 */
namespace Pelrivex.BatchJobDesignerLib
{
    public enum Priority
    {
        None = 0,
        Low = 1,
        Medium = 2,
        High = 3
    }
}
