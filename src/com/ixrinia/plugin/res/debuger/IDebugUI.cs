/*
 * A debugger page: Draw runs in every GUI pass and Update runs once per frame.
 */
namespace com.ixrinia.plugin.res.debuger
{
    public interface IDebugUI
    {
        void Draw();
        void Update();
    }
}
