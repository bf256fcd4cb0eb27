/*
 * The three phases a drag callback reports, in order.
 */
namespace LuaFramework
{
    public enum DragState
    {
        Start,
        DragMoving,
        End
    }
}
