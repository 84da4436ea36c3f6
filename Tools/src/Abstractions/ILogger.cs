/*
 * Declares no members; only the type itself is shared.
 */
namespace Tools.Abstractions
{
    public interface ILogger
    {
    }
}
