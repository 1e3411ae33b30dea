/*
 * Outcome states for a registration check, including a missing key.
 */
namespace Calsarex.Authorize
{
    public enum RegStatus
    {
        Unknown,
        Success,
        KeyNotFound,
        Fail
    }
}
