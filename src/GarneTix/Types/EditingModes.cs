/*
 * Four named editing states, with None as the zero default.
 */
namespace GarneTix.Types
{
    public enum EditingModes
    {
        None,
        Add,
        Edit,
        Load
    }
}
