/*
 * Lazily creates one shared instance per derived type T, registers it with TickableManager and
 * runs its Init hook. FreeInstance reverses this and clears the slot.
 */
using System.Diagnostics;

namespace BRITEVEX.Core.Unity {
  /// <summary>
  /// Each derived type that names itself as T gets its own static slot.
  /// </summary>
  public class SingletonTickable<T> where T : SingletonTickable<T>, new() {
    // Instance of the singleton
    private static T sm_instance;

    [Conditional("DEBUG_SINGLETON")]
    [DebuggerStepThrough]
    private static void Log(string msg) {
    }

    public static void InitInstance() {
      if (null == sm_instance) {
        sm_instance = new T();
        // Registration happens before Init, so Init runs on an already registered instance.
        TickableManager.Register(sm_instance);
        sm_instance.Init();
      }
    }

    public static void FreeInstance() {
      if (null != sm_instance) {
        TickableManager.Deregister(sm_instance);
        sm_instance.DeInit();
        sm_instance = null;
      }
    }

    protected virtual void Init() {}

    protected virtual void DeInit() {}

    public static T Instance {
      get {
        if (null == sm_instance) {
          InitInstance();
        }

        return sm_instance;
      }
      set {
        // Assigning null is the only accepted setter use and frees the instance.
        if (null == value) {
          FreeInstance();
        }
        else {
          Assert.Throw("Use SingletonManual for this purpose", null);
        }
      }
    }

    /// <summary>
    /// Returns null rather than creating the instance when none exists.
    /// </summary>
    public static T TryInstance {
      get {
        return sm_instance;
      }
    }
  }
}
