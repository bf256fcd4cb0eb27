/*
 * Declares the enum and delegate signatures used to report loaded resources and scene loading
 * state back to callers.
 */
namespace com.ixrinia.plugin.res.callback
{
    public class  ResourceCallback
    {
        public  enum  LoadSceneState
        {
            Error,
            Progress,
            Finished
        };
        public delegate void DelegateResourceCallBack(int index, object obj);
        public delegate void DelegateResourceArrayCallBack(int index, object[] objArray);
        /// <summary>
        /// One callback carries the state together with progress and an error code.
        /// </summary>
        public delegate void DelegateSceneLoadedCallback(string sceneName, LoadSceneState state, float progress, int errorCode);
    }
}
