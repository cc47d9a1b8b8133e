namespace BRITEVEX.Core
{
    /// <summary>
    /// One lazily created instance per T; Init runs once, right after the instance is made.
    /// </summary>
    public class Singleton<T> where T : Singleton<T>, new()
    {
        static T s_instance;
        static readonly object s_sync = new object();

        public static T Instance
        {
            get
            {
                if (s_instance == null)
                {
                    lock (s_sync)
                    {
                        if (s_instance == null)
                        {
                            var instance = new T();
                            instance.Init();
                            s_instance = instance;
                        }
                    }
                }
                return s_instance;
            }
        }

        protected virtual void Init()
        {
        }
    }
}
