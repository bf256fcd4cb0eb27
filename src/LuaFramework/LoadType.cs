/*
 * Defines integer request codes for loading a single resource, a resource array or a scene, each
 * with synchronous and async forms, plus codes from 100 for memory cleanup.
 */
namespace LuaFramework {
  
    class LoadType
    {
        //加载资源
        public const int LoadResource = 1;
        //加载资源
        public const int LoadResourceAsync = 2;
        //加载资源数组
        public const int LoadResourceArray = 3;
        //加载资源数组
        public const int LoadResourceArrayAsync = 4;
        //加载场景
        public const int LoadResourceScene = 5;
        //加载场景
        public const int LoadResourceSceneAsync = 6;

        /// <summary>
        /// Cleanup and force-end codes start at 100, leaving a gap after the load codes.
        /// </summary>
        public const int MemClean = 100;
        public const int ForceMemClean = 101;
        public const int ForceAsyncEnd = 102;
    }
}
