/*
 * Forwards Unity's FixedUpdate, Update and LateUpdate to registered objects kept in three lists.
 * Register and Deregister test an object against each interface, so one object can sit in up to
 * three lists. Each loop keeps its position in a field, so a removal during a tick moves the
 * position back and the loop neither skips nor repeats an entry. Deregister does nothing when
 * TryInstance is null.
 */
namespace BRITEVEX.Core.Unity {
    using System.Collections.Generic;

    public class TickableManager : SingletonGameObject<TickableManager> {
        SMList<IFixedTickable> m_fixedTickable = new SMList<IFixedTickable>();
        private SMList<ILateTickable> m_lateTickable = new SMList<ILateTickable>();
        SMList<ITickable> m_tickable = new SMList<ITickable>();

        /// <summary>
        /// Start at -1 so removals before the first loop leave them alone, and each loop resets its
        /// index to 0.
        /// </summary>
        int m_fixedLoopIndex = -1;
        int m_lateLoopIndex = -1;
        int m_loopIndex = -1;

        /// <summary>
        /// Each interface is tested on its own, so an object that implements several is added to
        /// each matching list.
        /// </summary>
        public static void Register(object tickable) {
            if (tickable is IFixedTickable) {
                SingletonGameObject<TickableManager>.Instance.AddFixedTickable(tickable as IFixedTickable);
            }

            if (tickable is ILateTickable) {
                SingletonGameObject<TickableManager>.Instance.AddLateTickable(tickable as ILateTickable);
            }

            if (tickable is ITickable) {
                SingletonGameObject<TickableManager>.Instance.AddTickable(tickable as ITickable);
            }
        }

        public static void Deregister(object tickable) {
            // Leaves before any use of Instance when TryInstance is null.
            if (TryInstance == null) {
                return;
            }

            if (tickable is IFixedTickable) {
                SingletonGameObject<TickableManager>.Instance.RemoveFixedTickable(tickable as IFixedTickable);
            }

            if (tickable is ILateTickable) {
                SingletonGameObject<TickableManager>.Instance.RemoveLateTickable(tickable as ILateTickable);
            }

            if (tickable is ITickable) {
                SingletonGameObject<TickableManager>.Instance.RemoveTickable(tickable as ITickable);
            }
        }

        void AddFixedTickable(IFixedTickable tickable) {
            m_fixedTickable.Add(tickable);
        }

        void AddLateTickable(ILateTickable tickable) {
            m_lateTickable.Add(tickable);
        }

        void AddTickable(ITickable tickable) {
            m_tickable.Add(tickable);
        }

        void RemoveFixedTickable(IFixedTickable tickable) {
            var index = m_fixedTickable.IndexOf(tickable);

            // Worked case: the loop is at 3 and index 1 is removed, so the entry at 4 slides to 3.
            // The index drops to 2 and the loop's increment brings it back to 3, so that entry is
            // still ticked. Removing the current entry works the same way, while a later entry
            // leaves the index unchanged.
            if (index <= m_fixedLoopIndex) {
                m_fixedLoopIndex--;
            }

            m_fixedTickable.RemoveAt(index);
        }

        void RemoveLateTickable(ILateTickable tickable) {
            var index = m_lateTickable.IndexOf(tickable);

            if (index <= m_lateLoopIndex) {
                m_lateLoopIndex--;
            }

            m_lateTickable.RemoveAt(index);
        }

        void RemoveTickable(ITickable tickable) {
            var index = m_tickable.IndexOf(tickable);

            if (index <= m_loopIndex) {
                m_loopIndex--;
            }

            m_tickable.RemoveAt(index);
        }

        private void FixedUpdate() {
            m_fixedLoopIndex = 0;

            // Count is read on every pass, so entries added during a tick are ticked in this same
            // loop.
            while (m_fixedLoopIndex < m_fixedTickable.Count) {
                m_fixedTickable[m_fixedLoopIndex].FixedTick();
                m_fixedLoopIndex++;
            }
        }

        private void LateUpdate() {
            m_lateLoopIndex = 0;

            while (m_lateLoopIndex < m_lateTickable.Count) {
                m_lateTickable[m_lateLoopIndex].LateTick();
                m_lateLoopIndex++;
            }
        }

        private void Update() {
            m_loopIndex = 0;

            while (m_loopIndex < m_tickable.Count) {
                m_tickable[m_loopIndex].Tick();
                m_loopIndex++;
            }
        }
    }
}
